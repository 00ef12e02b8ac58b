using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;

using com.selrorex.common.metadata.asset;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Controls.Cls
{
	/// <summary>
	///  Class <code>FreeFormConvertor</code> which handles the FreeFormCln members. 
	/// @see ExpandableObjectConvertor
	///</summary>
	public class FreeFormConverter : ExpandableObjectConverter
	{
		
		/// <summary>
		/// convert the provided freeformcln value to the destination type. 
		///@param context a <code>ITypeDescriptorContext<code> value
		///@param culture a <code>CultureInfo<code> value
		///@param value a <code>Object</code> value
		///@param destType a <code>Type<code> value
		///@return a <code>Object<code> value
		///</summary>
		public override object ConvertTo(	ITypeDescriptorContext context,
			CultureInfo culture, object value,
			Type destType)
		{
			// The collapsed row shows the free-form value text; anything else shows as an empty
			// string.
			if(value is FreeFormCln)
				return ((FreeFormCln)value).Value;

			else
				return "";
		}

		/// <summary>
		/// Converts the passed string rep of value to the destiination value type
		///@param context a <code>ITypeDescriptorContext<code> value
		///@param culture a <code>CultureInfo<code> value
		///@param value a <code>Object</code> value
		///@return a <code>Object<code> value
		///</summary>
		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
		{
			// This requires the grid context's descriptor to be a ClnDescriptor; it writes
			// straight into the classifier and returns that same object.
			ClnDescriptor pd = (ClnDescriptor)context.PropertyDescriptor;
			((FreeFormCln)pd.BaseCln).Value = (string)value;

			return (FreeFormCln)pd.BaseCln;
		}

		/// <summary>
		/// can convert the passed value to the destination value
		///@param contxt a <code>ITypeDescriptorContext<code> value
		///@param type a <code>Type<code> value
		///@return a <code>bool<code> value
		///</summary>
		public override bool CanConvertTo(ITypeDescriptorContext con, Type type)
		{
			// Only conversion to and from string is supported; every other type returns false.
			if(type.Equals(typeof(string)))
				return true;
			else
				return false;
		}

		/// <summary>
		/// can convert from passed string value to the destination value
		///@param contxt a <code>ITypeDescriptorContext<code> value
		///@param type a <code>Type<code> value
		///@return a <code>bool<code> value
		///</summary>
		public override bool CanConvertFrom(ITypeDescriptorContext con,Type type)
		{
			if(type.Equals(typeof(string)))
				return true;
			else
				return false;
		}
	
	}

}//Cntrls
