using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;

namespace com.selrorex.logidex.plugins.core
{
	/// <summary>
	/// Titles of the tree's root nodes; they match the titles given to the filter options for the
	/// same branches.
	/// </summary>
	public class AssetTreeViewerConstants
	{
		/// <summary> Constant String which specify root node of tree for assets </summary>
		[JavaFlags(25)]
		public static System.String ASSET_ROOT_TITLE = "Assets";
		/// <summary> Constant String which specify root node of tree for asset queries </summary>
		[JavaFlags(25)]
		public static System.String ASSETQUERIES_ROOT_TITLE = "Asset Queries";
		/// <summary> Constant String which specify root node of tree for MBS queries </summary>
		[JavaFlags(25)]
		public static System.String MBSTQUERIES_ROOT_TITLE = "MBS Queries";
		/// <summary> Constant String which specify root node of tree for A.Queries and Assets</summary>
		[JavaFlags(25)]
		public static System.String FAVORITES_ROOT_TITLE = "Favorites";
		/// <summary> Constant String which specify root node of tree for reference models</summary>
		[JavaFlags(25)]
		public static System.String MODELS_ROOT_TITLE = "Reference Models";
		/// <summary> Constant String which specify root node of tree for subscribed catalogable Assets</summary>
		[JavaFlags(25)]
		public static System.String SUBSCRIBED_ROOT_TITLE = "Subscribed Assets";
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(32772)]
		public virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		[JavaFlags(32769)]
		public override System.String ToString()
		{
			System.String result = ObjectImpl.jloToString(this);
			return result;
		}
	}
}
