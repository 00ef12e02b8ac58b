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
		[JavaFlags(25)]
		static System.String COPYRIGHT
		{
			get
			{
				return "Copyright \x00a9 SelroRex, Inc. 2002";
			}
			
		}


		Vector getValidValues();


		/// <summary>
		/// This Item lives in the asset namespace and is separate from metadata.Item.
		/// </summary>
		bool isFixed();

		bool isValid();


		System.String getHelpText();

		int getMaxLength();

		bool isMandatory();
		bool isMultiLine();


	}
}
