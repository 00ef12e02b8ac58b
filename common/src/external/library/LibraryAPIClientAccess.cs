/*
 * Gives callers one static entry point for obtaining an ILibraryAPI implementation. The choice of
 * class is left to AdapterFactory and the LibraryConstants keys.
 */
namespace com.selrorex.external.library
{
	using System;
	
	public class LibraryAPIClientAccess
	{
		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static String COPYRIGHT;

		public LibraryAPIClientAccess()
		{
		}

		/// <summary>
		/// The library API implementation named by LIBRARYAPI_ADAPTER_CLASS_PROPERTY (default: the
		/// SOAP adapter), set up with the properties.
		/// </summary>
		public static ILibraryAPI getLibraryAPI(java.util.Properties properties)
		{
			// The cast throws InvalidCastException if the adapter returned does not implement
			// ILibraryAPI.
			return (ILibraryAPI) com.selrorex.external.AdapterFactory.getAdapter(properties, LibraryConstants.LIBRARYAPI_ADAPTER_CLASS_PROPERTY, LibraryConstants.LIBRARYAPI_DEFAULT_ADAPTER_CLASS);
		}

		[com.ms.vjsharp.cor.JavaFlags(32772)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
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
