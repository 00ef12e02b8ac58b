/*
 * Converts classifier wrappers to display text. An EnumCln becomes its comma-joined ToString only
 * when the target is string. A Cln returns its Value whatever the target type. Anything else goes
 * to the base converter.
 */
using System;
using System.ComponentModel;
using System.Globalization;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Controls.Cls
{
	public class ClnConverter : TypeConverter
	{
		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destType)
		{
			if(value is EnumCln)
			{
				if(destType == typeof(string))
				{
					EnumCln gen = (EnumCln)value;
					return gen.ToString();
				}
			}
			else if(value is Cln)
			{
				Cln str = (Cln)value;
				return str.Value;
			}
			return base.ConvertTo(context, culture, value, destType);
		}
	}
}
