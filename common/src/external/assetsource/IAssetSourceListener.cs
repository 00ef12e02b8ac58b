/*
 * Declares one callback taking an AssetSourceEvent; the @ lets the C# keyword event serve as the
 * parameter name.
 */
using com.ms.vjsharp.cor;
namespace com.selrorex.external.assetsource
{
	/// <summary>
	/// Interface IAssetSourceListener. </summary>
	[JavaInterface]
	public interface IAssetSourceListener
	{
		void  handleEvent(AssetSourceEvent @event);
	}
}
