using System;
using com.ms.vjsharp.lang;
namespace com.selrorex.common.metadata.asset
{
	/// <summary> This exception gets thrown when it is not possible to remove a schema because the
	/// schema is being used in one or more assets.
	/// 
	/// </summary>
	public class AssetSchemaRemovalException : java.lang.Exception
	{
		/// <summary>
		/// Thrown when a schema still used by assets is asked to be removed.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static System.String COPYRIGHT;
		///  <summary> creates a new AssetSchemaRemovalException </summary>
		///  <param name="message">information about the exception </param>
		public AssetSchemaRemovalException(System.String message):base(message)
		{
		}
	}
}
