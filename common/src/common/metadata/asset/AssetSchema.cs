using System;
using com.ms.vjsharp.lang;
using com.selrorex.common.metadata;
namespace com.selrorex.common.metadata.asset
{
	/// <summary> 
	/// 
	/// This class represents schema meta data...
	/// 
	/// </summary>
	[com.ms.vjsharp.cor.JavaInterfaces("1;java/io/Serializable;")]
	public class AssetSchema : System.Object, java.io.Serializable
	{
		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static System.String COPYRIGHT;
		private const long serialVersionUID = - 1918216725272995643L;
		public static int ASSET_NAME_MAX_LENGTH;
		public static int ASSET_VERSION_MAX_LENGTH;
		public static int ASSET_SHORT_DESCRIPTION_MAX_LENGTH;
		public static int VENDOR_MAX_LENGTH;
		public static int CLASSIFIER_MAX_LENGTH;
		public static int OVERVIEW_MAX_LENGTH;
		
		/// <summary> String representation of the schema. A flat string as returned by the java.io.Reader.</summary>
		public System.String iv_schema;
		
		/// <summary>
		/// The no-argument constructor leaves iv_schema null, so Equals, GetHashCode and
		/// getSchemaDoc need it set before use.
		/// </summary>
		public AssetSchema()
		{
		}
		
		/// <summary> Returns the unique name identifier of this schema.
		/// 
		/// </summary>
		/// <returns> metadata schema name.
		/// </returns>
		/// <throws>  MetadataSchemaConflictException </throws>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/selrorex/common/metadata/MetadataSchemaConflictException;")]
		public virtual System.String getName()
		{
			// The whole schema text is reparsed on every call, so the name is never cached and a
			// schema that cannot be parsed fails here rather than at construction.
			java.io.Reader schemaDoc = new java.io.StringReader(iv_schema);
			SchemaInfo schemaInfo = new SchemaInfo(schemaDoc, AssetMetadata.ASSET_TOP_ELEMENT);
			return schemaInfo.getTargetNamespaceURI();
		}
		
		/// <summary> Returns the metadata schema.
		/// 
		/// </summary>
		/// <returns> schema document as a Reader
		/// </returns>
		public virtual java.io.Reader getSchemaDoc()
		{
			// A new reader per call, so callers never share a read position.
			java.io.StringReader stringReader = new java.io.StringReader(iv_schema);
			return stringReader;
		}
		
		public virtual System.String getSchemaAsString()
		{
			return iv_schema;
		}
		
		/// <summary> Constructs an AssetSchema object from the schema document.
		/// 
		/// </summary>
		/// <param name="schemaDoc">containing the XML schema.
		/// </param>
		/// <throws>  LLException if the schema cannot be read </throws>
		public AssetSchema(java.io.Reader schemaDoc)
		{
			// Copies the reader one character at a time into memory so the schema can be reread
			// any number of times through fresh StringReaders.
			try
			{
				java.io.StringWriter stringWriter = new java.io.StringWriter();
			    int ch = 0;
				while (( ch  = schemaDoc.read()) != - 1)
				{
					stringWriter.write(ch);
				}
				
				iv_schema = stringWriter.ToString();
			}
			catch (java.io.IOException e)
			{
				// The IOException is wrapped so callers of this constructor see only LLException.
				throw new LLException("IOException caught while reading schema Reader", e);
			}
		}
		
		/// <summary> Tests for equality.
		/// 
		/// </summary>
		/// <param name="other">AssetSchema to compare to.
		/// </param>
		/// <returns> <code>true</code> if the schemas are equal.
		/// </returns>
		public override bool Equals(System.Object other)
		{
			// Equality is exact text equality of the schema strings, so two schemas that differ
			// only in whitespace are unequal.
			if (!(other is AssetSchema))
				return false;
			
			AssetSchema otherSchema = (AssetSchema) other;
			return (iv_schema.Equals(otherSchema.iv_schema));
		}
		
		public override int GetHashCode()
		{
			// Hashes the same string Equals compares, keeping hash codes consistent with equality.
			return StringImpl.hashCode(iv_schema);
		}
		
		/// <summary> Returns this object as a String.
		/// 
		/// </summary>
		/// <returns> this object as a String
		/// </returns>
		public override System.String ToString()
		{
			return iv_schema;
		}

		[com.ms.vjsharp.cor.JavaFlags(32772)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
    }
}
