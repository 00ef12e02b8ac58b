/*
 * Exposes either the name or the version of one related asset as an editable string row; the mode
 * passed in decides which. Reading returns the chosen field together with its fixed description.
 * Writing stores the new text and clears the related asset's id when the text differs from the old
 * value ignoring case. For example, changing "Foo" to "foo" keeps the id, while changing "Foo" to
 * "Bar" clears it.
 */
using System;
using System.ComponentModel;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Controls.RelAsset
{
	public class CMRelatedAssetNameDescriptor : PropertyDescriptor
	{
		private CMRelatedAsset m_asset;
		public static readonly String NAME_MODE = "Name";
		public static readonly String VERSION_MODE = "Version";
		public static readonly String NAME_DESCRIPTION = "The name of the related asset";
		public static readonly String VERSION_DESCRIPTION = "The version of the related asset";
		private String m_mode;
		
		public CMRelatedAssetNameDescriptor(String mode, CMRelatedAsset asset) : base(mode, null)
		{
			m_asset = asset;
			m_mode = mode;
		}
	
		public override string DisplayName
		{
			get{ return m_mode; }
		}
		
		public override bool IsReadOnly
		{ 
			get { return m_asset.ReadOnly; } 
		}
		
		public override bool CanResetValue(object component)
		{
			return false;
		}
	
	
		public override bool ShouldSerializeValue(object component)
		{
			return false;
		}
	
		public override Type ComponentType
		{
			get { return null; }
		}

		public override string Description
		{
			get
			{
				// Any mode other than NAME_MODE is treated as version mode, here and in SetValue
				// and GetValue.
				if (m_mode.Equals(NAME_MODE))
					return NAME_DESCRIPTION;
				return VERSION_DESCRIPTION;
			}
		}
	
		public override void ResetValue(object component)
		{
		}
	
		public override void SetValue(object component, object value)
		{
			if (m_mode.Equals(NAME_MODE))
			{
				String original = m_asset.Name;
				m_asset.Name = value.ToString();
				if (!original.ToLower().Equals(m_asset.Name.ToLower()))
					m_asset.getRelatedAsset().setId("");
			}
			else
			{
				String original = m_asset.Version;
				m_asset.Version = value.ToString();
				if (!original.ToLower().Equals(m_asset.Version.ToLower()))
					m_asset.getRelatedAsset().setId("");
			}
		}
	
		public override Type PropertyType
		{
			get
			{
				return typeof(System.String);
			}
		}
	
		public override object GetValue(object component)
		{
			if (m_mode.Equals(NAME_MODE))
				return m_asset.Name;
			return m_asset.Version;
		}
	}
}
