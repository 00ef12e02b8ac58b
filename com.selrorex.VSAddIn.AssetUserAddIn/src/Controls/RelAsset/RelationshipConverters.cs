/*
 * Shows a Relationship as its Value text and anything else as an empty string, and tells the grid
 * that standard values are supported.
 */
using System;
using System.ComponentModel;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Controls.RelAsset
{
	public class RelationshipConverters : TypeConverter
	{
		public override Object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture,
										   Object value, Type destType)
		{
			if (value is Relationship)
				return ((Relationship)value).Value; 
			return "";
		}

		public override bool GetStandardValuesSupported(ITypeDescriptorContext d) 
		{
			return true;
		}
	}
}
