using com.ms.vjsharp.cor;
namespace com.selrorex.common
{
	/// <summary> Interface Adapter.
	/// </summary>
	[JavaInterface]
	public interface Adapter
	{
		/// <summary>
		/// Adapters are configured through one Properties bag instead of separate setters.
		/// </summary>
		void  setProperties(java.util.Properties properties);
	}
}
