/*
 * Reads one artifact of an asset, named by its asset and artifact IDs, from a remote asset source.
 * The caller supplies the content stream through setInputStream. The artifact's info is fetched
 * from the asset source client on first use. The read overloads copy that stream either into a
 * file inside a directory or into a caller's stream.
 */
using System;

namespace com.selrorex.assetsource.client
{
	using java.io;
	
	using com.selrorex.common;
	using com.selrorex.common.logging;
	
	using com.selrorex.external.assetsource;

	public class ArtifactInputStreamRemoteAssetSource:ArtifactInputStream
	{
		public static System.String COPYRIGHT = "Copyright (c) 2003 Northwind Software, Inc. All Rights Reserved.";
		private const long serialVersionUID = 934130565867314459L;
		private System.String iv_artifactId;
		private System.String iv_assetId;
		private java.io.InputStream iv_inputStream = null;
		public AssetSourceClient iv_assetSourceClient;
		private static Logger logger = Logger.getLogger(System.Diagnostics.Debug.Listeners.GetType().FullName);

		private bool retriedCall;
		private void  InitBlock()
		{
			retriedCall = false;
		}
		
		/// <summary>
		/// Passes null info to the base class, so the first getInfo call fetches it from the
		/// client.
		/// </summary>
		public ArtifactInputStreamRemoteAssetSource(System.String artifactId, System.String assetId, AssetSourceClient assetSourceClient):base(null)
		{
			InitBlock();
			iv_artifactId = artifactId;
			iv_assetId = assetId;
			iv_assetSourceClient = assetSourceClient;
			iv_inputStream = null;
		}
		
		/// <summary>
		/// Must be called before read or getInputStream, which otherwise work with a null stream.
		/// </summary>
		public virtual void  setInputStream(java.io.InputStream inputStream)
		{
			iv_inputStream = inputStream;
		}

		public override void  read(java.io.File directory)
		{
			if (!directory.isDirectory())
			{
				throw new LLException("Given File object is not a directory");
			}
			
			ArtifactInfo info = this.getInfo();
			// The output file takes the artifact's name from its info, which may trigger a remote
			// fetch.
			java.io.File file = new java.io.File(directory, info.getName());
			
			java.io.FileOutputStream fileInputStream = new java.io.FileOutputStream(file);
			StreamHelper.sourceToSink(iv_inputStream, fileInputStream);
			
			// Closes only the file stream it opened; the source stream stays open.
			fileInputStream.close();
		}
		
		public override void  read(java.io.OutputStream outputStream)
		{
			StreamHelper.sourceToSink(iv_inputStream, outputStream);
		}
		
		public override java.io.InputStream getInputStream()
		{
			return iv_inputStream;
		}
		
		public override ArtifactInfo getInfo()
		{
			// Fetches the info only while none is set, so later calls reuse the cached value.
			if (base.getInfo() == null)
			{
				setInfo(iv_assetSourceClient.getArtifactInfo(iv_assetId, iv_artifactId));
			}
			return base.getInfo();
		}
		
		public virtual System.String getArtifactId()
		{
			return iv_artifactId;
		}
		
		public virtual System.String getAssetId()
		{
			return iv_assetId;
		}
	}
}
