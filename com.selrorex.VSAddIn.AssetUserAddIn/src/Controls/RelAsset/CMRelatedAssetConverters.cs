/*
 * Converts a related asset to the text shown in its grid row: its Version, or an empty string for
 * the placeholder entry named with NEW_ASSET_NAME or for any value that is not a CMRelatedAsset.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Globalization;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Controls.RelAsset
{
	public class CMRelatedAssetConverters : ExpandableObjectConverter
	{
		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destType)
		{
			if (value is CMRelatedAsset)
			{
				if ( ! ((CMRelatedAsset)value).Name.Equals(CMRelatedAssetEditor.NEW_ASSET_NAME))
				{
					return ((CMRelatedAsset)value).Version;
				}
			}
			return "";
		}
	}
}
