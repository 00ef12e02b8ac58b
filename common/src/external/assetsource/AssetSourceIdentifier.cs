/*
 * Serializable holder for an asset source's name, id, library id and description. It has plain
 * getters and setters and does no validation. AssetSourceClient reads the name, description and
 * library id from an instance of this class.
 */
using System;
namespace com.selrorex.external.assetsource
{
	/**
	* AssetSourceIdentifier identifies an AssetSource.
	*/
	[com.ms.vjsharp.cor.JavaInterfaces("1;java/io/Serializable;")]
	public class AssetSourceIdentifier : java.io.Serializable
	{
		[com.ms.vjsharp.cor.JavaFlags(25)]
		new public static System.String COPYRIGHT = "(c) Copyright Sample Vendor, Inc. 2001";
		
		public System.String iv_name;
		public System.String iv_id;
		public System.String iv_description;
		public System.String iv_libraryId;
		
		/// <summary>
		/// Serialization uses this to match streams; changing it breaks reading earlier serialized
		/// instances.
		/// </summary>
		private const long serialVersionUID = -2949699651462463781L;
		
		/// <summary>
		/// Leaves all four fields null.
		/// </summary>
		public AssetSourceIdentifier():base()
		{
		}
		
		/** Create a new instance of this class.
		* @param name  name of AssetSource
		* @param description  description of AssetSource
		*/
		public AssetSourceIdentifier(System.String name, System.String id, System.String libraryId, System.String description):base()
		{
			// The argument order is name, id, libraryId, description. Because all four are
			// strings, swapping two of them by position still compiles.
			iv_name = name;
			iv_id = id;
			iv_libraryId = libraryId;
			iv_description = description;
		}
		
		public virtual System.String getName()
		{
			return iv_name;
		}
		
		public virtual System.String getId()
		{
			return iv_id;
		}
		
		public virtual System.String getDescription()
		{
			return iv_description;
		}
		
		public virtual System.String getLibraryId()
		{
			return iv_libraryId;
		}
		
		public virtual void  setDescription(System.String newIv_description)
		{
			iv_description = newIv_description;
		}
		
		public virtual void  setId(System.String newIv_id)
		{
			iv_id = newIv_id;
		}
		
		public virtual void  setLibraryId(System.String newIv_libraryId)
		{
			iv_libraryId = newIv_libraryId;
		}
		
		public virtual void  setName(System.String newIv_name)
		{
			iv_name = newIv_name;
		}
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), com.ms.vjsharp.cor.JavaFlags(32772)]
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		[com.ms.vjsharp.cor.JavaFlags(32769)]
		public  override System.String ToString()
		{
			// Uses the default object text, not the field values.
			return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
		}
	}
}
