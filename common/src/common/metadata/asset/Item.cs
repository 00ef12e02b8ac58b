/*
 * Declares a narrower template item than the metadata Item of the same name. It offers validity,
 * flags including isFixed, valid values, help text and maximum length, and has no setter.
 */
using System;
using com.ms.vjsharp.cor;
using java.util;
namespace com.selrorex.common.metadata.asset
{
	/// <summary> Interface Item.
	/// </summary>
	[JavaInterface]
	public interface Item
	{


		Vector getValidValues();


		bool isFixed();

		bool isValid();


		System.String getHelpText();

		int getMaxLength();

		bool isMandatory();
		bool isMultiLine();


	}

	public static class Item_Fields
	{
		public static System.String COPYRIGHT = "Copyright \x00a9 SelroRex, Inc. 2002";
	}
}
