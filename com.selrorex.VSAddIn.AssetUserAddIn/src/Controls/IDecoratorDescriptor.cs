using System.Drawing;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Controls
{
	/// <summary>
	/// Describes an icon with overlays. DecoratorsRegistry caches the image per descriptor, so equal
	/// descriptors must have equal hash codes.
	/// </summary>
	public interface IDecoratorDescriptor
	{
		Image createImage();
	}
}
