using System;
using com.selrorex.common;

namespace com.selrorex.external.assetsource
{
	/// <summary>
	/// What is stored about an artifact file: name, content type, creation and modification time
	/// and id. The times are milliseconds since 1970, 0 when unknown.
	/// </summary>
	[com.ms.vjsharp.cor.JavaInterfaces("1;java/io/Serializable;")]
	public class ArtifactInfo : java.io.Serializable
	{
		private System.String iv_name;
		private ContentType iv_contentType;
		private long iv_creationTime;
		private long iv_lastModifiedTime;
		private System.String iv_artifactId;
		
		public ArtifactInfo(System.String name, ContentType contentType, java.util.Date creationTime, java.util.Date lastModifiedTime, System.String artifactId)
		{
			iv_name = name;
			iv_contentType = contentType;
			iv_creationTime = creationTime == null ? 0 : creationTime.getTime();
			iv_lastModifiedTime = lastModifiedTime == null ? 0 : lastModifiedTime.getTime();
			iv_artifactId = artifactId;
		}
		
		public virtual System.String getName()
		{
			return iv_name;
		}
		
		public virtual ContentType getContentType()
		{
			return iv_contentType;
		}
		
		public virtual long getCreationTime()
		{
			return iv_creationTime;
		}
		
		public virtual long getLastModifiedTime()
		{
			return iv_lastModifiedTime;
		}
		
		public virtual System.String getArtifactId()
		{
			return iv_artifactId;
		}
	}
}
