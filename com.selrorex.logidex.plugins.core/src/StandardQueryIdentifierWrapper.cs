using System;
using java.io;
using com.selrorex.external.library;
using java.util;
		
namespace com.selrorex.logidex.plugins.core
{
	/// <g:class xmlns:g="http://xml.gsfc.nasa.gov/doc/">
	/// <summary>
	/// wrapper class for the "AssetQueryIdentifier" class.  "AssetQueryIdentifier" is the web object, 
	/// this extension holds other information needed by the client
	/// </summary>
	public class StandardQueryIdentifierWrapper:AssetQueryIdentifierWrapper
	{
		public StandardQueryIdentifierWrapper(AssetQueryIdentifier identifier, ILibraryDispatcher library):base(identifier, library)
		{
		}
		
		/// <summary>
		/// Two wrappers are equal when their URNs match; anything not of this type is unequal.
		/// </summary>
		public  override bool Equals(System.Object other)
		{
			if (!(other is StandardQueryIdentifierWrapper))
				return false;
			
			StandardQueryIdentifierWrapper sqiw = (StandardQueryIdentifierWrapper) other;
			return getURN().Equals(sqiw.getURN());
		}
	}
}
