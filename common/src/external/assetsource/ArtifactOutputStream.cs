using System;

namespace com.selrorex.external.assetsource
{
	/// <summary>Upload of an artifact's content, from a file or a stream.</summary>
	[com.ms.vjsharp.cor.JavaInterfaces("1;java/io/Serializable;")]
	public abstract class ArtifactOutputStream : java.io.Serializable
	{
		private ArtifactInfo iv_info;
		
		public ArtifactOutputStream(ArtifactInfo info)
		{
			iv_info = info;
		}
		
		public abstract void  write(java.io.File file);
		
		public abstract void  write(java.io.InputStream inputStream);
		
		public virtual ArtifactInfo getInfo()
		{
			return iv_info;
		}
	}
}
