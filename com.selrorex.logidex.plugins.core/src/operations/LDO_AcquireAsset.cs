/*
 * Acquires a license for an asset on the library server and can attach a justification file to
 * that asset. The constructor only stores its inputs, and execute does all the work. When the
 * server returns a license and the attachment exists on disk, execute uploads the file as an
 * artifact of the asset, using the license URN as the artifact ID. getAssetLicense is null before
 * execute runs and stays null if the server returns none. Any Java exception from the sequence
 * leaves execute as a LibraryException.
 */
using System;
using com.ms.win32;
using com.ms.vjsharp.lang;
using com.ms.com;
using java.io;
using java.lang;
using com.selrorex.external;
using com.selrorex.automation;
using com.selrorex.common.logging;
using com.selrorex.external.assetsource;
using com.selrorex.common;
using AssetLicense = com.selrorex.external.library.AssetLicense;

namespace com.selrorex.logidex.plugins.core.operations
{
	public class LDO_AcquireAsset : ILibraryDispatcherOperation
	{
		/// <summary>
		/// Filled only by execute, with whatever acquireAsset returns.
		/// </summary>
		public AssetLicense m_assetLicense = null;
		
		public ILibraryDispatcher m_library = null;
		
		public System.String m_comment = null;
		
		public System.String m_assetURN = null;
		
		public File m_attachment = null;
		
		private static System.String CLASS_NAME = "com.selrorex.logidex.plugins.core.operations.LDO_AcquireAsset";
		
		private static Logger logger = Logger.getLogger(CLASS_NAME);
		
		public LDO_AcquireAsset(ILibraryDispatcher library, System.String URN, System.String comment, File attachment)
		{
			if (logger.isLoggable(Level.FINER))
			{
				logger.entering(CLASS_NAME, "LDO_AcquireAsset", new System.Object[]{library, URN, comment, attachment});
			}
			m_library = library;
			m_assetURN = URN;
			m_comment = comment;
			m_attachment = attachment;
		}
		
		public virtual AssetLicense getAssetLicense()
		{
			return m_assetLicense;
		}
		
		/// <exception cref="NotFoundException">NotFoundException</exception>
		/// <exception cref="IOException">IOException</exception>
		private void  addJustificationDocArtifact(ILibraryDispatcher library, System.String assetID, System.String artID, File file)
		{
			ArtifactOutputStream out_Renamed = null;
			WriteableAssetSourceClient wasc = null;
			ContentType ct = new ContentType("");
			try
			{
				// The connection comes from the field m_library, but the library ID on the next
				// line comes from the parameter. execute passes m_library for both.
				com.selrorex.automation.Connection libConn = ((ILibraryConnection) m_library).getConnection();
				wasc = new WriteableAssetSourceClient(((ILibraryConnection) library).getLibraryIdentifier().getLibraryId(), libConn.getAsProperties());
				out_Renamed = wasc.addArtifact(assetID, artID, ct, file.getName());
				out_Renamed.write(file);
			}
			catch (DuplicateException)
			{
				// addArtifact throws DuplicateException when the asset already holds an artifact
				// under this ID. The same file is then written through updateArtifact, so the
				// stored file is replaced instead of the call failing.
				out_Renamed = wasc.updateArtifact(assetID, artID, ct, file.getName());
				out_Renamed.write(file);
			}
		}

		/// <summary> Requests the license; an existing justification document is then stored as an artifact of the asset under the license URN.</summary>
		public virtual void  execute()
		{
			try
			{
				m_assetLicense = m_library.getILibraryAPI().acquireAsset(m_library.getLibraryIdentifier().getLibraryId(), m_library.getLibraryProject().getURN(), m_library.getUser(), m_assetURN, m_comment);
				// A null license, a null attachment or a path that does not exist skips the upload
				// silently; the license is still kept.
				if (m_assetLicense != null && m_attachment != null && m_attachment.exists())
				{
					// The upload needs the asset ID, so it is read from the published asset found
					// by URN. The license URN becomes the artifact ID.
					addJustificationDocArtifact(m_library, m_library.getILibraryAPI().getPublishedAsset(m_assetURN, m_library.getUser()).getAssetId(), m_assetLicense.getLicenseURN(), m_attachment);
				}
			}
			catch (java.lang.Exception e)
			{
				throw new LibraryException(e);
			}
		}
	}
}
