/*
 * Holds a shared string constant, kept in a static class beside an empty interface of the same
 * name stem.
 */
namespace com.selrorex.logidex.plugins.core{
	public interface CommonConstants {
	}

	/// <summary>
	/// Constants of CommonConstants.
	/// </summary>
	public static class CommonConstants_Fields {
		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static string ASSET_TREE_NODE_CLASS;
	}
}
