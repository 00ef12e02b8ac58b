/*
 * A BaseException subtype with no state of its own; each constructor passes straight through to
 * the base, with or without a message.
 */
using System;
namespace com.selrorex.external.assetsource
{
	/**
	* AssetLockingException.
	*/
	public class AssetLockingException : BaseException
	{
		[com.ms.vjsharp.cor.JavaFlags(25)]
		new public static System.String COPYRIGHT = "(c) Copyright Sample Vendor, Inc. 2001";
		
		public AssetLockingException() : base()
		{
		}
		
		public AssetLockingException(System.String message) : base(message)
		{
		}
	}
}
