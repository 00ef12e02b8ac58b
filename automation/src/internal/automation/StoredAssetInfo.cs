/*
 * Hands an asset identifier to the AssetInformation base constructor and adds no members.
 */
namespace com.selrorex.@internal.automation
{
	public class StoredAssetInfo : com.selrorex.automation.asset.AssetInformation
	{
		public StoredAssetInfo(com.selrorex.external.assetsource.AssetIdentifier assetIdentifier)
			: base(assetIdentifier)
		{
		}
	}
}
