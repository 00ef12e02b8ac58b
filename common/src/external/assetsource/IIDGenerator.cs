/*
 * Declares one method that turns a token string into a generated id string.
 */
using System;
using com.ms.vjsharp.cor;
namespace com.selrorex.external.assetsource
{
	/// <summary>
	/// Interface IIDGenerator. </summary>
	[JavaInterface]
	public interface IIDGenerator
	{

		System.String generateId(System.String token);
	}

	public static class IIDGenerator_Fields
	{
		public static System.String COPYRIGHT = "Copyright \x00a9 SelroRex, Inc. 2001, 2002";
	}
}
