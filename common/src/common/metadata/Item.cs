/*
 * Declares a metadata item: name, type, schema type name, current value, valid values as a Vector,
 * help text, maximum length, a Status and several yes/no flags, plus one setter that validates.
 */
using System;
using com.ms.vjsharp.cor;
using java.util;
using com.selrorex.common.metadata;
namespace com.selrorex.common.metadata
{
	/// <summary> Interface Item.
	/// </summary>
	[JavaInterface]
	public interface Item
	{

		System.String getName();
		System.String getType();
		bool isMandatory();
		bool isOrdinal();
		bool isUnique();
		System.String getValue();
		
		/// <summary>
		/// This is the only setter and the only member that declares checked exceptions: one for a
		/// value that is not allowed and one for a schema conflict.
		/// </summary>
		[JavaThrownExceptions("2;com/selrorex/common/metadata/MetadataValueNotAllowedException;com/selrorex/common/metadata/MetadataSchemaConflictException;")]
		void  setValueWithValidation(System.String value);
		Vector getValidValues();
		bool isValueRequired();
		bool isValid();
		System.String getHelpText();
		int getMaxLength();
		bool isMultiLine();
		System.String getSchemaTypeName();
		com.selrorex.common.metadata.Status getStatus();
	}

	public static class Item_Fields
	{
		public static System.String COPYRIGHT = "Copyright \x00a9 SelroRex, Inc. 2002";
	}
}
