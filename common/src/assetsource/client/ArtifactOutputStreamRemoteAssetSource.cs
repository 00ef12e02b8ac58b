/*
 * Uploads one artifact's content to a remote asset source. It finds the client API for the
 * writeable client's properties and invokes either its AddArtifact or UpdateArtifact method by
 * reflection. The add flag given at construction chooses the method. Both write overloads end in
 * sendArtifactStream; a file is first opened as a stream. Writing through an output stream is not
 * supported.
 */
using System;

namespace com.selrorex.assetsource.client
{
	using java.lang.reflect;
	using java.io;
	
	using com.selrorex.common;
	using com.selrorex.common.logging;
	
	using com.selrorex.external.assetsource;

	public class ArtifactOutputStreamRemoteAssetSource:ArtifactOutputStream
	{
		public static System.String COPYRIGHT = "Copyright (c) 2003 Northwind Software, Inc. All Rights Reserved.";
		private const long serialVersionUID = 5325594063753952703L;
		private static Logger logger = Logger.getLogger(System.Diagnostics.Debug.Listeners.GetType().FullName);
		private System.String iv_artifactId;
		private System.String iv_assetId;
		public WriteableAssetSourceClient iv_writeableAssetSourceClient;
		public bool iv_Add;

		private bool retriedCall;
		private void  InitBlock()
		{
			retriedCall = false;
		}
		
		/// <summary>
		/// Builds the artifact info from the file name and content type, with both dates set to the
		/// current time.
		/// </summary>
		public ArtifactOutputStreamRemoteAssetSource(System.String artifactId, System.String assetId, WriteableAssetSourceClient assetSourceClient, ContentType contentType, System.String fileName, bool add):base(new ArtifactInfo(fileName, contentType, new java.util.Date(), new java.util.Date(), (System.String) null))
		{
			InitBlock();
			iv_artifactId = artifactId;
			iv_assetId = assetId;
			iv_writeableAssetSourceClient = assetSourceClient;
			iv_Add = add;
		}

		public override void  write(java.io.File file)
		{
			sendArtifactFile(file, iv_artifactId, iv_assetId, this.getInfo());
		}
		
		public override void  write(java.io.InputStream inputStream)
		{
			sendArtifactStream(inputStream, iv_artifactId, iv_assetId, this.getInfo());
		}
		
		public virtual java.io.OutputStream getOutputStream()
		{
			// Always throws; content must be passed through write instead.
			throw new java.io.IOException("getOutputStream method not supported");
		}
		
		public virtual void  sendArtifactFile(java.io.File file, System.String artifactId, System.String assetId, ArtifactInfo artifactInfo)
		{
			// This stream is closed by sendArtifactStream after a successful upload.
			java.io.InputStream fileInputStream = new java.io.FileInputStream(file);
			this.sendArtifactStream(fileInputStream, artifactId, assetId, artifactInfo);
		}
		
		public virtual void  sendArtifactStream(java.io.InputStream inputStream, System.String artifactId, System.String assetId, ArtifactInfo artifactInfo)
		{
			// The writeable client must also be an AssetSourceClient, or this cast throws.
			IAssetSourceClientAPI client = AssetSourceAPIClientAccess.getAssetSourceClientAPI(((AssetSourceClient) iv_writeableAssetSourceClient).getProperties());
			java.lang.Class c = com.ms.vjsharp.lang.ObjectImpl.getClass(client);
			java.io.InputStream iStream = inputStream;
			
			System.String mstring = iv_Add?"AddArtifact":"UpdateArtifact";
			java.lang.reflect.Method m = null;
			java.lang.reflect.Method[] methodArray = c.getMethods();
			int i;
			// Stops at the first public method with the chosen name, so an overload listed earlier
			// by getMethods would be picked.
			for (i = 0; i < methodArray.Length; i++)
			{
				m = methodArray[i];
				if (mstring.Equals(m.getName()))
					break;
			}
			// Without a match, m still holds the last method in the array, so the index test is
			// what detects the miss.
			if (m == null || i >= methodArray.Length)
			{
				throw new java.io.IOException("Can't find method " + mstring);
			}
			try
			{
				// The order is source client ID, asset ID, artifact ID, content type, file name
				// and stream; it must match the target method's parameters.
				object[] arraysOfInvokeArgs = new object[] {((AssetSourceClient) iv_writeableAssetSourceClient).getId(), assetId, artifactId, artifactInfo.getContentType(), artifactInfo.getName(), iStream};
				m.invoke(client, arraysOfInvokeArgs);
			}
			catch (java.lang.IllegalAccessException illegalAccessException)
			{
				// Reflection failures become IOExceptions naming the method; the original
				// exception is not attached.
				throw new java.io.IOException("Can't invoke " + mstring);
			}
			catch (java.lang.reflect.InvocationTargetException invocationTargetException)
			{
				throw new java.io.IOException("Can't invoke " + mstring);
			}
			
			// Closes the stream only after the invoke succeeds.
			iStream.close();
		}
	}
}
