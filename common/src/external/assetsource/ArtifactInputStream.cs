using System;

namespace com.selrorex.external.assetsource
{
	/// <summary>The content of a stored artifact, readable into a folder or a stream.</summary>
	[com.ms.vjsharp.cor.JavaInterfaces("1;java/io/Serializable;")]
	public abstract class ArtifactInputStream : java.io.Serializable
	{
		private ArtifactInfo iv_info;
		
		public ArtifactInputStream(ArtifactInfo info)
		{
			iv_info = info;
		}
		
		/// <summary>Writes the content to a file of the artifact's name in the directory.</summary>
		public abstract void  read(java.io.File directory);
		
		public abstract void  read(java.io.OutputStream outputStream);
		
		public abstract java.io.InputStream getInputStream();
		
		public virtual ArtifactInfo getInfo()
		{
			return iv_info;
		}
		
		protected internal virtual void  setInfo(ArtifactInfo info)
		{
			iv_info = info;
		}
	}
}
