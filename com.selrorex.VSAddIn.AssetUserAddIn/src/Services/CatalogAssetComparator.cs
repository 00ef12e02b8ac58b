/*
 * Orders asset tree nodes by display title, but only when both nodes' Tag holds a CatalogItem or
 * both hold a CatalogAssetWrapper. Mixed or other pairs compare as equal, so the comparer gives
 * them no order relative to each other.
 */
using System;
using System.Collections;
using System.Runtime;

using com.selrorex.logidex.plugins.core;
using com.selrorex.VSAddIn.AssetUserAddIn;
using com.selrorex.VSAddIn.AssetUserAddIn.Views;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Services
{
	public class CatalogAssetComparator : IComparer
	{
		public CatalogAssetComparator()
		{
		}

		/// <summary>
		/// Both arguments must be Node instances, or the casts throw InvalidCastException.
		/// </summary>
		int IComparer.Compare(Object o1, Object o2)
		{
			Node n1 = (Node)o1;
			Node n2 = (Node)o2;

			//if either are catalogItems, we need to prevent the compare on a ClassCastException
			if(n1.Tag is CatalogItem && n2.Tag is CatalogItem) {
				CatalogItem catItem1 = (CatalogItem)n1.Tag;
				CatalogItem catItem2 = (CatalogItem)n2.Tag;
				return String.Compare(catItem1.getDisplayTitle(), catItem2.getDisplayTitle());
			}
			else if (n1.Tag is CatalogAssetWrapper && n2.Tag is CatalogAssetWrapper) {
				CatalogAssetWrapper catalogAsset1 = (CatalogAssetWrapper)n1.Tag;
				CatalogAssetWrapper catalogAsset2 = (CatalogAssetWrapper)n2.Tag;
				return String.Compare(catalogAsset1.getDisplayTitle(), catalogAsset2.getDisplayTitle());
			}
			else {
				// A CatalogItem node compared with a CatalogAssetWrapper node lands here and
				// counts as equal.
				return 0;
			}
		}
	}
}
