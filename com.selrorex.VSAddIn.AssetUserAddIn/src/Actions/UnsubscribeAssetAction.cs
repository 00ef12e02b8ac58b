/*
 * Unsubscribes the asset held by the object passed to the constructor, then updates any open views
 * of it in the info tool window. Display, published and subscribed wrappers unsubscribe
 * themselves. A captured asset is looked up as a display asset in the active library's model, and
 * its notification registration is removed by URN. The URN and asset id collected on the way
 * decide which views are touched: an asset page found by URN and an edit page found by asset id.
 * Run has no exception handling, so failures reach the caller.
 */
using System;
using System.Windows.Forms;

using EnvDTE;

using com.selrorex.common;
using com.selrorex.common.metadata;
using com.selrorex.common.metadata.asset;
using com.selrorex.external.library;
using com.selrorex.automation.asset;
using com.selrorex.logidex.plugins;
using com.selrorex.logidex.plugins.core;
using com.selrorex.VSAddIn.AssetUserAddIn.Services;
using com.selrorex.VSAddIn.AssetUserAddIn.Controls.Forms;
using com.selrorex.VSAddIn.AssetUserAddIn.Views;
using com.selrorex.VSAddIn.AssetUserAddIn.Dialogs;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Actions
{
    /// <summary>
    ///  Unsubscribe an asset
    /// </summary>
    public class UnsubscribeAssetAction
    {
        /// <summary>
        /// Set once by the constructor; Run does nothing when it is null or not one of the four
        /// wrapper types.
        /// </summary>
        private object m_selection = null;
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="targetObject"></param>
        public UnsubscribeAssetAction(object targetObject)
        {	
            m_selection = targetObject;
        }
            
        /// <summary>
        /// Run the action
        /// </summary>
        public void Run()
        {
            if(m_selection != null)
            {
                if( m_selection is DisplayAssetWrapper || 
                    m_selection is SubscribedAssetWrapper ||
                    m_selection is PublishedAssetWrapper ||
                    m_selection is CapturedAssetWrapper)
                {

                    string urn = null;
                    string assetId = null;
		    ILibraryDispatcher dispatcher = FrameworkObj.getInstance().getActiveLibrary();
                    if(m_selection is DisplayAssetWrapper)
                    {
                        DisplayAssetWrapper asset = (DisplayAssetWrapper)m_selection;
                        urn = asset.getURN();
                        assetId = asset.getId();
                        asset.unsubscribe();
                    }
                    else if (m_selection is PublishedAssetWrapper)
                    {			
                        PublishedAssetWrapper asset = (PublishedAssetWrapper)m_selection;
                        urn = asset.getURN();
                        // assetId stays null here, so no edit page is marked later for a published
                        // asset.
                        asset.unSubscribe();
                        // publish asset does not have id
                    }
                    else if (m_selection is SubscribedAssetWrapper)
                    {
                        SubscribedAssetWrapper asset = (SubscribedAssetWrapper)m_selection;
                        // As in the published branch, only the URN is taken, so only the asset
                        // page can be updated.
                        urn = asset.getURN();			
                        asset.unsubscribe();
                    }
                    else // capture asset
                    {
                        CapturedAssetWrapper asset = (CapturedAssetWrapper)m_selection;
                        DisplayAsset displayAsset = dispatcher.getLibraryModel().findDisplayAssetById(asset.getCapturedAsset().getId());
                        // If the captured asset has no display asset in the model, urn and assetId
                        // stay null, and no registration or view is changed.
                        if(displayAsset != null)
                        {
                            urn = displayAsset.getAssetURNString();
                            assetId = displayAsset.getAssetId();
                            dispatcher.removeUserNotificationRegistration(new string[]{urn});
                        }
                    }

		    object info = FrameworkObj.getInstance().FindToolWindow("{AD2AB7AB-5DBD-4C2A-9AB0-79E4DDFCE190}");
		    InfoViewCtrl views = null;	    
	    	    if(info != null)
		    {
		       views = (InfoViewCtrl) info;

                       if(urn != null)
                       {
		       		AssetViewer viewer = (AssetViewer) views.FindPage(urn, PageType.ASSET_PAGE);
				if(viewer != null)
				{
                        		object data = viewer.GetInfo();
                        		// This is an exact type comparison, so a subclass of
                        		// PublishedAssetWrapper held by the viewer does not match.
                        		if(data.GetType().Equals(typeof(PublishedAssetWrapper)))
                        		{
                                		PublishedAssetWrapper wrapper = (PublishedAssetWrapper) data;
                                		// The flag is cleared before UpdateSubscriptionStatus so
                                		// the viewer reads the new state.
                                		wrapper.getPublishedAsset().setSubscribed(false);
                                		viewer.UpdateSubscriptionStatus(); // labels in the publish asset viewer will indicate unsubscribe
					}
					
				}
                       }
                       if(assetId != null)
                       {
			    AssetPropertiesEditor editor = (AssetPropertiesEditor) views.FindPage(assetId, PageType.ASSET_EDIT_PAGE);
		            if(editor != null)
			    {
                            	// Reached only for display and captured assets, the only branches
                            	// that set assetId.
                            	editor.MarkAssetAsUnsubscribed();
			    }
                       }

		    }
                }
            }
        }

    }
}
