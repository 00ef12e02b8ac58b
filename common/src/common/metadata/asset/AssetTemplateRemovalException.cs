using System;
using com.ms.vjsharp.lang;
namespace com.selrorex.common.metadata.asset
{
	/// <summary> This exception gets thrown when it is not possible to remove a template because the
	/// template is being used in one or more assets.
	/// 
	/// </summary>
	public class AssetTemplateRemovalException : java.lang.Exception
	{
		/// <summary>
		/// Thrown when a template still used by assets is asked to be removed.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static System.String COPYRIGHT;
		///  <summary> creates a new AssetTemplateRemovalException </summary>
		///  <param name="message">information about the exception </param>
		public AssetTemplateRemovalException(System.String message):base(message)
		{
		}
	}
}
