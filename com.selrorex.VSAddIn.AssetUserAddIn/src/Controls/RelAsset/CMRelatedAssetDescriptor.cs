/*
 * Describes one related asset as a single grid row in the collection's property list. The row is
 * labelled with the asset's name, or with a fixed label while the name is still the placeholder.
 * It is grouped under the relationship value as its category and holds the asset object itself,
 * which its converter shows as the version. Reset and set do nothing, and read-only state follows
 * the asset's own flag.
 */
using System;
using System.ComponentModel;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Controls.RelAsset
{
	public class CMRelatedAssetDescriptor : PropertyDescriptor
	{
		private CMRelatedAsset m_asset;
		private readonly string UNSPECIFIED = "New relationship";
		
		public CMRelatedAssetDescriptor(CMRelatedAsset asset) : base(asset.Name, null)
		{
			m_asset = asset;
		}
	
		public override string DisplayName
		{
			get
			{
				if (m_asset.Name.Equals(CMRelatedAssetEditor.NEW_ASSET_NAME))
					return UNSPECIFIED;
				else
					return m_asset.Name;
			}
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
	
		public override TypeConverter Converter
		{
			get { return new CMRelatedAssetConverters(); }
		}
	
		public override string Description
		{
			get { return m_asset.getDescription(); }
		}
	
		public override void ResetValue(object component)
		{
		}
	
		public override void SetValue(object component, object value)
		{
		}
	
		public override Type PropertyType
		{
			get
			{
				return m_asset.GetType();
			}
		}
	
		public override string Category
		{
			get
			{
				return m_asset.Relationship.Value;
			}
		}
	
		public override object GetValue(object component)
		{
			return m_asset;
		}
	}
}
