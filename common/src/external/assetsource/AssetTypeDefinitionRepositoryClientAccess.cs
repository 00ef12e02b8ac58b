/*
 * Holds one static IAssetTypeDefinitionRepository slot that any code can read or assign; it starts
 * null, and nothing in this class sets it.
 */
namespace com.selrorex.external.assetsource
{
	public class AssetTypeDefinitionRepositoryClientAccess
	{
		public static readonly string	COPYRIGHT	= "Copyright 2002 Example Corp.  All rights reserved.";

		/// <summary>
		/// Being static, one value is shared by every instance and every clone.
		/// </summary>
		public static IAssetTypeDefinitionRepository	cv_IAssetTypeDefinitionRepository;

		/*
		 * Clone
		 */
		public new virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		/*
		 * ToString
		 */
		public override string ToString()
		{
			return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
		}
	}
}
