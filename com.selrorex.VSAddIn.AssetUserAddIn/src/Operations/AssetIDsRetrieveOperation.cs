/*
 * Resolves a RelatedAsset to library asset IDs. If the asset already carries a non-blank ID, that
 * single ID is used. Otherwise the active library's asset source is queried by name and version,
 * and the ID of every match is collected. The results build up in IDs, which callers read after
 * Run.
 */
using System;
using System.Windows.Forms;
using System.Collections;

using com.selrorex.common.logging;
using com.selrorex.common.metadata.asset;

using com.selrorex.logidex.plugins.core;
using com.selrorex.logidex.plugins.core.operations;
using com.selrorex.automation.asset;
using com.selrorex.@internal.automation;
using com.selrorex.VSAddIn.AssetUserAddIn.Services;
using RelatedAsset = com.selrorex.common.metadata.asset.RelatedAsset;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Operations
{
    public class AssetIDsRetrieveOperation
    {
        public const string COPYRIGHT = "Copyright (c) 2003 SelroRex, Inc. All Rights Reserved.";

        private static string CLASS_NAME = "AssetIDsRetrieveOperation";
        private static Logger logger = Logger.getLogger(CLASS_NAME);

        private RelatedAsset m_asset;
        /// <summary>
        /// Filled by Run; calling Run again appends to the same list, so IDs can repeat.
        /// </summary>
        private ArrayList m_ids = new ArrayList();

        public AssetIDsRetrieveOperation(RelatedAsset asset)
        {
            m_asset = asset;
        }

        public ArrayList IDs
        {
            get { return m_ids; }
        }

        public void Run()
        {
            StatusEvent st = new StatusEvent();

            try
            {
                st.setSubTaskName("Retrieving asset information...");
                ILibraryDispatcher library = FrameworkObj.getInstance().getActiveLibrary();
                // An ID made only of whitespace counts as missing and falls through to the name
                // and version lookup.
                if (m_asset.getId() != null && m_asset.getId().Trim().Length != 0)
                {
                    m_ids.Add(m_asset.getId());
                }
                else
                {
                    // One name and version can match several assets, so the ID of each one is
                    // added in the order returned.
                    AssetInformation[] assets = ((LLAssetSource)library.getAssetSource()).getAssetsInfo(m_asset.getAssetName(), m_asset.getAssetVersion()); 
                    foreach (AssetInformation asst in assets)
                    {
                        m_ids.Add(asst.getId());
                    }
                }                
            }
            catch (Exception e)
            {
                // Failures are only logged, so IDs keeps whatever was added before the exception,
                // possibly nothing.
                logger.severe(CLASS_NAME, "Run", e.ToString());
            
            }
            finally
            {
                st.finished();
                st = null;
            }
        }
    }
}
