namespace com.selrorex.logidex.plugins.core{
	/// <summary>
	/// Holds a shared constant for the asset tree node class.
	/// </summary>
	public interface CommonConstants {
		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static string ASSET_TREE_NODE_CLASS;
	}
}
