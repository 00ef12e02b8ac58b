using System;

namespace com.selrorex.common.metadata.asset
{
	/// <summary> An exception denoting errors in the Metadata class that uses the
	/// supplemental artifact.  Responsibility of this exception class was removed
	/// from MetadataException because this error is applicable only when an
	/// instance of Metadata is being constructed.
	/// <p>
	/// Availability:  since v2.0.
	/// 
	/// 
	/// </summary>
	
	public class MetadataArtifactException:System.Exception
	{
		/// <summary>
		/// Thrown only while a Metadata instance is being built with the supplemental artifact.
		/// </summary>
		public static System.String COPYRIGHT = CopyrightInfo.COPYRIGHT_STRING_FULL;
		
		/// <summary> Default class constructor.  Sets the detail message of
		/// this exception object to the exception's default diagnostic information.
		/// <p>
		/// Availability:  since v2.1
		/// 
		/// </summary>
		/// <param name="msg">   the String containing diagnostic information to be associated with the exception object.
		/// This value is found by calling getMessage().
		/// 
		/// 
		/// </param>
		public MetadataArtifactException(System.String msg):base(msg)
		{
		}
	}
}
