/*
 * Holds string identifiers for five services as static fields. Each value spells out the interface
 * name that comes before _ID in the field's name, and the class has no other state.
 */
using System;
namespace com.selrorex.logidex.plugins.core.services
{
	public class ServicesConstants
	{
		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static string IApplicationService_ID = "IApplicationService";
		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static string IDialogsService_ID = "IDialogsService";
		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static string IInformationViewService_ID = "IInformationViewService";
		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static string IReferenceModelViewService_ID = "IReferenceModelViewService";
		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static string ISearchResultViewService_ID = "ISearchResultViewService";
		public ServicesConstants()
		{
		}
		/// <summary>
		/// Returns a shallow copy from base.MemberwiseClone; the identifiers are static, so a copy
		/// holds no data of its own.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(32772)]
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
		}
		[com.ms.vjsharp.cor.JavaFlags(32769)]
		public override System.String ToString()
		{
            return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
		}
	}
}
