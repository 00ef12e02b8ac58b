/*
 * Collects the static property keys and default class names used to pick adapter implementations.
 * getLibraryAPI passes the LIBRARYAPI key and default to AdapterFactory.
 */
namespace com.selrorex.external.library
{
	using System;
	
	public class LibraryConstants
	{
		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static String COPYRIGHT;
		/// <summary>
		/// Has no initializer, so it starts as null unless assigned at runtime.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static String LIBRARYAPI_PROPERTIES;
		/// <summary>
		/// Key under which a properties object names the ILibraryAPI class. The default class name
		/// below is passed to AdapterFactory alongside it.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static String LIBRARYAPI_ADAPTER_CLASS_PROPERTY = "com/selrorex/library/libraryapi_class";
		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static String LIBRARYAPI_DEFAULT_ADAPTER_CLASS = "com.selrorex.library.client.LibraryAPISOAPAdapter";
		/// <summary>
		/// These keys and defaults have no initializer, so they are null unless assigned at runtime
		/// before use.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static String LIBRARYTRANSACTIONS_ADAPTER_CLASS_PROPERTY;
		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static String LIBRARYTRANSACTIONS_DEFAULT_ADAPTER_CLASS;
		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static String NOTIFICATIONSERVICE_ADAPTER_CLASS_PROPERTY;
		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static String NOTIFICATIONSERVICE_DEFAULT_ADAPTER_CLASS;
		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static String EVENTQUEUE_ADAPTER_CLASS_PROPERTY;
		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static String EVENTQUEUE_DEFAULT_ADAPTER_CLASS;
		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static String AUDITTRAIL_ADAPTER_CLASS_PROPERTY;
		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static String AUDITTRAIL_DEFAULT_ADAPTER_CLASS;

		public LibraryConstants()
		{
		}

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
