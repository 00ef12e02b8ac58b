using System;
using System.ComponentModel;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Controls.RelAsset
{
	/// <summary>
	/// The relationship type name of a related asset, as edited in the property grid.
	/// </summary>
	[TypeConverter(typeof(RelationshipConverters))]
	public class Relationship
	{
		private string m_value;

		public Relationship(string name)
		{
			m_value = name;
		}

		public string Value
		{
			get { return m_value; }
		}

		public override string ToString()
		{
			return m_value;
		}

		public override bool Equals(object obj)
		{
			return obj is Relationship && String.Equals(((Relationship)obj).m_value, m_value);
		}

		public override int GetHashCode()
		{
			return m_value == null ? 0 : m_value.GetHashCode();
		}
	}
}
