using System;

namespace com.selrorex.common.metadata.asset
{
	
	/// <summary> An exception denoting errors in Metadata templates.
	/// <p>
	/// Availability:  since v2.0.
	/// 
	/// 
	/// </summary>
	
	public class MetadataTemplateException:MetadataSchemaConflictException
	{
		/// <summary>
		/// Derives from MetadataSchemaConflictException, so handlers for that type also catch
		/// template errors.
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
		public MetadataTemplateException(System.String msg):base(msg)
		{
		}
	}
}
