using System;
using com.ms.vjsharp.lang;
namespace com.selrorex.common.metadata.asset
{
	/// <summary> This exception gets thrown when a metadata document does not validate against its metadata
	/// template schema.
	/// 
	/// </summary>
	public class AssetTemplateValidationException : java.lang.Exception
	{
		/// <summary>
		/// Raised when a metadata document fails its template schema.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static System.String COPYRIGHT;
		///  <summary> Creates a new AssetTemplateValidationException </summary>
		///  <param name="message">information about the exception.
		///  </param>
		public AssetTemplateValidationException(System.String message):base(message)
		{
		}
	}
}
