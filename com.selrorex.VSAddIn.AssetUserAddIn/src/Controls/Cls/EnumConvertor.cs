using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Drawing.Design;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Controls.Cls
{
	/// <sumary>
	///  Class <code>EnumConvertor</code> converts selected classifier to a specific type to be readable by 
	/// compiler framework. this is a base class which handles all otype of classifiers. sub classes handle only specific
	/// type might override the appropriate conversion members.
	/// @see TypeConvertor
	///</sumary>
	public class EnumConverter : TypeConverter
	{
		///<sumary>
		/// Converts the the provided selected vale to data type at the source.
		/// It is a to string method. 
		///@param context a <code>ITypeDescriptorContext<code> member of all propertydescriptors
		///@param culture a <code>CultureInfo<code> value that references the locale of the source
		///@param value an <code>Object</code> member that is the source of the coversion
		///@param destType a <code>Type</code> member that provides the destination type after conversion. 
		///@return an <code>Object<code> member that represents the conversion to the specificed type.
		///</sumary>
		public override object ConvertTo(	ITypeDescriptorContext context,
			CultureInfo culture, object value,
			Type destType)
		{
			// Culture and destType are ignored: the result is always the value's ToString text,
			// which is what the grid shows for enumeration rows.
			return value.ToString();
		}

	}

	/// <sumary>
	///  Class <code>ClsoledEnumTypeConvertor</code> is the convertor for closed enumerations, that 
	/// allows you to convert closed enumeration classifiers to be readable by framework base convertor.
	/// Closed enumeration behaves like enumeration, because, it supports GetStandardValues 
	/// and GetStandardValuesExclusive appropriately. this prevents users to do modification
	/// of this values, which cannot be done by user.
	/// @see EnumConvertor
	///</sumary>
	public class ClosedEnumConverter : EnumConverter
	{
		///<sumary>
		///@return bool which says item selected is a standard value.
		///@param context an <code>ITypedescriptorContext<code> member 
		///</sumary>
		public override bool GetStandardValuesSupported(ITypeDescriptorContext d)
		{
			// Returning true makes the grid offer a drop-down of standard values for the row.
			return true;
		}
		
		///<sumary>
		///@return bool says that standard value is the exclusive value, because 
		///		this is closed enumeration.
		///@param context an <code>ITypedescriptorContext<code> member 
		///</sumary>
		public override bool GetStandardValuesExclusive(ITypeDescriptorContext d)
		{
			// Exclusive means the grid accepts only listed values, so the user cannot type a value
			// of their own.
			return true;
		}

	}//ClosedEnumTypeConvertor

	/// <sumary>
	///  Class <code>OpenEnumConvertor</code> is a convertor for this kind of classifiers.
	/// @see EnumConvertor
	///</sumary>
	public class OpenEnumConverter : EnumConverter
	{
		///<sumary>
		///@return bool which says item selected is a standard value.
		///@param context an <code>ITypedescriptorContext<code> member 
		///</sumary>
		public override bool GetStandardValuesSupported(ITypeDescriptorContext d)
		{
			return true;
		}
		
		///<sumary>
		///@return bool says that standard value is the exclusive( or not exclusive)
		///		value, if this is a valid value list.
		///@param context an <code>ITypedescriptorContext<code> member 
		///</sumary>
		public override bool GetStandardValuesExclusive(ITypeDescriptorContext d)
		{
			// This is an exact type match; rows from any other descriptor are treated as
			// non-exclusive and accept typed text.
			if(d.PropertyDescriptor.GetType() == typeof(ClnDescriptor))
			{
				ClnDescriptor cd = (ClnDescriptor)d.PropertyDescriptor;

				// The cast assumes this converter is attached only to open enumeration rows, as
				// ClnDescriptor.Converter does.
				OpenEnumCln cln = (OpenEnumCln)cd.BaseCln;

				// The list is exclusive only when the classifier defines valid values; otherwise
				// free text is allowed.
				return cln.HasValidValues;
			}

			return false;
		}

	}//OpenEnumConverter
}//Cntrls
