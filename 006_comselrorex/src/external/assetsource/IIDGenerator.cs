using System;
using com.ms.vjsharp.cor;
namespace com.selrorex.external.assetsource
{
	/// <summary>
	/// Interface IIDGenerator. </summary>
	[JavaInterface]
	public interface IIDGenerator
	{
		[JavaFlags(25)]
		static System.String COPYRIGHT
		{
			get
			{
				return "Copyright \x00a9 SelroRex, Inc. 2001, 2002";
			}
			
		}

		/// <summary>
		/// Produces an id from the given token.
		/// </summary>
		System.String generateId(System.String token);
	}
}
