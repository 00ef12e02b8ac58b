/*
 * Downloads the reference-model definitions artifact of the wrapped item's asset to a temp XML
 * file. It then loads the file into an XmlDocument and registers it with the ModelController
 * singleton against the wrapper. Progress is tracked by a StatusEvent. Errors are registered on
 * that event with a localized header and are not thrown.
 */
using System;
using System.Windows.Forms;
using System.Xml;

using com.selrorex.common.logging;
using com.selrorex.common;
using com.selrorex.common.metadata.asset;

using com.selrorex.logidex.plugins.core;
using com.selrorex.logidex.plugins.core.operations;
using com.selrorex.VSAddIn.AssetUserAddIn.Core.ResourceManagers;
using com.selrorex.VSAddIn.AssetUserAddIn.Core;
using ModelController = com.selrorex.VSAddIn.AssetUserAddIn.Core.ModelController;
using StatusEvent = com.selrorex.logidex.plugins.core.operations.StatusEvent;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Operations
{
    public class LaunchDRMOperation
    {
        public const string COPYRIGHT = "Copyright (c) 2003 SelroRex, Inc. All Rights Reserved.";

        private static string CLASS_NAME = "LockAssetOperation";
        private static Logger logger = Logger.getLogger(CLASS_NAME);

        private ReferenceModelItem m_RMWrapper;
        private ILibraryDispatcher m_library;

        public LaunchDRMOperation(ReferenceModelItem RMWrapper, ILibraryDispatcher library)
        {
            m_RMWrapper = RMWrapper;
            m_library = library;
        }

        public void Run()
        {
            StatusEvent se = new StatusEvent();

            string localMessage = "Launching Reference Model";
            try
            {
                se.setSubTaskName(localMessage);
                se.setTaskName(localMessage);
                if (logger.isLoggable(Level.FINER))
                {
                    logger.finer("Retreiving Model xml started");
                    logger.finer("Before getReferenceModelArtifact");
                }

                // The temp file name is the model name plus "_drm.xml"; for example, a model named
                // Orders gives Orders_drm.xml in the application temp folder.
                string path = ApplicationTempFolder.GetInstance().GetTempFileFullName(this.m_RMWrapper.getDRM().getName() + "_drm.xml", true);
                
                // The asset ID comes from the wrapper's DRM, and the fixed
                // ArtifactID.LL_DRM_DEFINITIONS_ID selects the definitions artifact within that
                // asset.
                m_library.downloadArtifact(this.m_RMWrapper.getDRM().getAssetId(), ArtifactID.LL_DRM_DEFINITIONS_ID, path);
                
                if (logger.isLoggable(Level.FINER)) 
                { 
                    logger.finer("After downloadArtifact"); 
                }

                XmlDocument DRMData = new XmlDocument();
                // Parses the downloaded file; malformed XML throws and is handled by the general
                // catch block.
                DRMData.Load(path);

                ModelController mc = ModelController.getInstance();
                // The model is added only after both the download and the parse have succeeded.
                mc.addModel(this.m_RMWrapper, DRMData);

                return;
            }
            catch (LibraryException e)
            {
                // Library errors are registered without a log entry; other exceptions are logged
                // first, below.
                se.registerGeneratedException(LibraryMessages.GetString("ERROR_HEADER"), localMessage + " failed", e);
                return;
            }
            catch (System.Exception e)
            {
                logger.severe(CLASS_NAME, "Run", e.ToString());
                se.registerGeneratedException(LibraryMessages.GetString("ERROR_HEADER"), localMessage + " failed", e);
                return;
            }
            finally
            {
                se.finished();
                se = null;
            }
        }
    }
}
