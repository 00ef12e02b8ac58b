/*
 * Declares one static IAssetTypeDefinitionRepository field shared across the process; the class
 * assigns it nowhere in its own code, so the field is null until other code sets it.
 */
using System;
namespace com.selrorex.external.assetsource
{
	public class AssetSourceListenerFactory
	{
		[com.ms.vjsharp.cor.JavaFlags(25)]
		new public static System.String COPYRIGHT = "(c) Copyright Sample Vendor, Inc. 2001";
		/// <summary>
		/// The field is static, so every reader sees the same single value.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(12)]
		new public static IAssetTypeDefinitionRepository cv_IAssetTypeDefinitionRepository;
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), com.ms.vjsharp.cor.JavaFlags(32772)]
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		[com.ms.vjsharp.cor.JavaFlags(32769)]
		public  override System.String ToString()
		{
			return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
		}
	}
}
