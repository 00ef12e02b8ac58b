/*
 * Downloads one artifact of an asset into a new temp file while a modal progress dialog is shown.
 * Run queues Download on a thread-pool thread with the APBDialog as its state, then blocks in
 * ShowDialog. Download reports Start and Finish on that dialog as an IAnimatedProgressCallback.
 * The worker builds a writable asset-source client from the library's connection, looks up the
 * artifact's metadata, creates a temp file named after the artifact and copies the artifact stream
 * into it. Callers then read FileName for the local path, which is empty on failure, and Exception
 * for the error, if any.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using WT = System.Web.UI.WebControls;

using com.selrorex.common;
using com.selrorex.common.logging;
using com.selrorex.@internal.automation;
using com.selrorex.logidex.plugins.core;
using com.selrorex.logidex.plugins.core.operations;
using com.selrorex.VSAddIn.AssetUserAddIn.Services;
using com.selrorex.external.assetsource;

using java.io;
using com.selrorex.automation;
using StatusEvent = com.selrorex.logidex.plugins.core.operations.StatusEvent;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Operations
{
    /// <summary>
    /// Summary description for DownloadArtifactOperation.
    /// </summary>
    public class DownloadArtifactOperation
    {
        public const string COPYRIGHT = "Copyright (c) 2003 SelroRex, Inc. All Rights Reserved.";

        private static string CLASS_NAME = "DownloadArtifactOperation";
        private static Logger logger = Logger.getLogger(CLASS_NAME);

        private ILibraryDispatcher m_library;
        private string m_artId;
        private string m_assetId;
        private string m_fileName;
        /// <summary>
        /// Set only by the catch blocks in Download, so it stays null after a successful download.
        /// </summary>
        private Exception m_exception;

        public DownloadArtifactOperation(String assetId, String artId, ILibraryDispatcher library)
        {
            this.m_library = library;
            this.m_assetId = assetId;
            this.m_artId = artId;
        }

        public Exception Exception
        {
            get { return m_exception; }
        }

        public String FileName
        {
            get { return this.m_fileName; }
        }

        /// <summary>
        /// Download runs on a pool thread alongside the modal dialog, and the dialog is handed to
        /// it as the state object.
        /// </summary>
        public void Run()
        {
            APBDialog dlg = new APBDialog();
            dlg.Text = "Progress Information";
            dlg.StartPosition = FormStartPosition.CenterParent;

            ThreadPool.QueueUserWorkItem(new WaitCallback(Download), dlg);

            DialogResult rs = dlg.ShowDialog(FrameworkObj.getInstance().GetHandle());
        }


        /// <summary>
        /// Threaded procedure of download.
        /// </summary>
        /// <param name="status">The status of the download.</param>
        public void Download(object status)
        {
            // The state passed by Run is the APBDialog, which must implement
            // IAnimatedProgressCallback; callback is used below without a null check.
            IAnimatedProgressCallback callback = status as IAnimatedProgressCallback;

            StatusEvent se = new StatusEvent();

            if (logger.isLoggable(Level.FINER))
            {
                logger.entering(CLASS_NAME, "Download",
                    new object[3]{this.m_library.getLibraryIdentifier().getLibraryId(),this.m_assetId, this.m_artId}); 
            }
            // Cleared up front so that a failure before the path is known leaves FileName empty.
            this.m_fileName = "";

            try
            {
                if (logger.isLoggable(Level.FINER))
                {
                    logger.finer("before call getArtifact");
                }

                callback.Start("Downloading artifact...");

                Connection conn = this.m_library.getConnection();
                WriteableAssetSourceClient client = new WriteableAssetSourceClient(this.m_library.getLibraryIdentifier().getLibraryId(), conn.getAsProperties());

                ArtifactInfo art = client.getArtifactInfo(this.m_assetId, this.m_artId);
                // Missing metadata is turned into a NotFoundException, which the general catch
                // stores in m_exception with an empty file name.
                if (art == null)
                {
                    throw new NotFoundException("downloadArtifact", "Artifact " + this.m_artId + " for Asset " + this.m_assetId + " was not found");
                }
                java.io.File localFile = FrameworkObj.getInstance().createTempFile(art.getName());


                // The path is recorded before the copy starts; if any later step throws, a catch
                // block resets it to empty.
                m_fileName = localFile.getAbsolutePath();

                // open an output stream on the temp file
                FileOutputStream localFOS = new FileOutputStream(localFile);
                ArtifactInputStream ais = client.getArtifact(this.m_assetId, this.m_artId);
                
                if (ais == null)
                {
                    logger.severe("InputStream = null");
                    throw new Exception("cannot download artifact,Artifact getInputStream has returned null");
                }
                    
                // The inner finally closes the output stream whether or not the read succeeds, and
                // close errors are dropped so they do not replace the read's own outcome.
                try
                {
                    ais.read(localFOS);
                }
                finally
                {
                    try
                    {
                        localFOS.close();
                    }
                    catch (Exception ex)
                    {
                        // do nothing
                    }
                }
            }
            catch (ThreadAbortException ex)
            {
                // this is not an error , user canceled download
                m_fileName = "";
                // A thread abort is treated as a user cancel: it is stored in Exception and logged
                // at INFO, not SEVERE. The runtime raises the abort again after this block, but
                // the outer finally still runs.
                this.m_exception = ex;
                if (logger.isLoggable(Level.INFO))
                    logger.info(CLASS_NAME, "Download", "ThreadAbortException - user pressed cancel");
            }
            catch (Exception e)
            {
                m_fileName = "";
                this.m_exception = e;
                logger.severe(e.ToString());
            }
            finally
            {
                se.finished();
                se = null;

                if (logger.isLoggable(Level.FINER))
                {
                    logger.exiting(CLASS_NAME, "Download");
                }

                // Finish is called on success, error and abort alike, so the progress dialog
                // always gets its end signal.
                callback.Finish();
            }
        }
    }
}
