using System;
using com.selrorex.external.library;
using java.util;
	
namespace com.selrorex.logidex.plugins.core
{
	/// <g:class xmlns:g="http://xml.gsfc.nasa.gov/doc/">
	/// <summary>
	/// extension to DefaultAssetIdentifierWrapper, holds additonal information needed 
	/// by the client
	/// </summary>
	public class SubscribedAssetWrapper : DefaultAssetIdentifierWrapper, ILibraryItem
	{
		private DisplayAsset displayAsset;
		/// <summary>
		/// a map of classifications to their values for the asset this object refers to
		/// </summary>
		private java.util.HashMap classifiers;
		
		/// <INFO>
		/// determines the image for this type of object
		/// </INFO> 
		private static System.String IMAGE = "asset_subscribe.gif";

		
		
		/// <summary>
		/// displayAsset must be non-null; its URN string and id go to the base wrapper.
		/// </summary>
		public SubscribedAssetWrapper(DisplayAsset displayAsset, ILibraryDispatcher libraryDispatcher):base(displayAsset.getAssetURNString(), displayAsset.getAssetId(), libraryDispatcher)
		{
			InitBlock();
			this.displayAsset = displayAsset;
		} 
		
		virtual public void  setLibrary(ILibraryDispatcher library)
		{
			libraryDispatcher = library;
		}

		virtual public DisplayAsset getDisplayAsset()
		{
			return displayAsset;
		}
		
		virtual public System.String getDisplayTitle()
		{
			// Name and version joined by one space, for example "Parser 2.1".
			return displayAsset.getAssetName() + " " + displayAsset.getAssetVersion();
		}
		
		virtual public System.String getDisplayImage()
		{
			return "asset_subscribe.gif";
		}
		
		/// <summary>
		/// convenience method
		/// </summary>
		virtual public void  unsubscribe()
		{
		    libraryDispatcher.removeUserNotificationRegistration(new System.String[]{ displayAsset.getAssetURNString() });
		}
		
		/// <summary>
		/// Equality is by asset URN string only, so two wrappers of the same asset from different
		/// libraries count as equal.
		/// </summary>
		public  override bool Equals(System.Object obj)
		{
			
			if (!(obj is SubscribedAssetWrapper))
				return false;
			
			SubscribedAssetWrapper saw = (SubscribedAssetWrapper) obj;
			return displayAsset.getAssetURNString().Equals(saw.getDisplayAsset().getAssetURNString());
		}
		private void  InitBlock()
		{
			classifiers = new java.util.HashMap();
		}
	}
}
