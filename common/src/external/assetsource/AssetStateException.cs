/*
 * A BaseException subtype that can only be built with a message, which it passes unchanged to the
 * base constructor.
 */
using System;
namespace com.selrorex.external.assetsource
{
	/**
	* AssetStateException.
	*/
	public class AssetStateException : BaseException
	{
		[com.ms.vjsharp.cor.JavaFlags(25)]
		new public static System.String COPYRIGHT = "(c) Copyright Sample Vendor, Inc. 2001";
		
		public AssetStateException(System.String message) : base(message)
		{
		}
	}
}
