/*
 * Integer branch type identifiers shared by filter options and asset tree nodes. AssetTreeFilter
 * builds options for branches 1 to 7 and looks them up by these values; NONE_BRANCH is not among
 * them.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;

namespace com.selrorex.logidex.plugins.core
{
	public class AssetTreeNodeConstants
	{
		public const System.Int32 NONE_BRANCH = 0;
		/// <summary>
		/// FilterOptionImpl.saveToXML writes these numbers into the branch attribute, so
		/// renumbering a branch would mismatch previously saved filters.
		/// </summary>
		public const System.Int32 ASSET_BRANCH = 1;
		public const System.Int32 QUERY_BRANCH = 2;
		public const System.Int32 MBSQUERY_BRANCH = 3;
		public const System.Int32 FAVORITES_BRANCH = 4;
		public const System.Int32 MODELS_BRANCH = 5;
		public const System.Int32 SUBSCRIBED_BRANCH = 6;
		public const System.Int32 CATALOG_BRANCH = 7;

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
