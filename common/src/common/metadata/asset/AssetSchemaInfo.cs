using System;
using com.ms.vjsharp.lang;
using com.selrorex.common.metadata;
namespace com.selrorex.common.metadata.asset
{
	/// <summary> Utility for processing metadata schemas.
	/// 
	/// </summary>
	[com.ms.vjsharp.cor.JavaInterfaces("1;java/io/Serializable;")]
	public class AssetSchemaInfo : SchemaInfo, java.io.Serializable
	{
		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static System.String COPYRIGHT;
		/// <summary> Construct AssetSchemaInfo that will be used for the bulk of the assets processing</summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/selrorex/common/metadata/MetadataSchemaConflictException;")]
		public AssetSchemaInfo(java.io.Reader schemaReader):base(schemaReader, AssetMetadata.ASSET_TOP_ELEMENT)
		{
		}
		
		/// <summary> Construct AssetSchemaInfo that will be used for the bulk of the assets processing</summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/selrorex/common/metadata/MetadataSchemaConflictException;")]
		public AssetSchemaInfo(java.io.Reader schemaReader, java.io.Reader[] templateReaders, java.io.Writer errorWriter):base(schemaReader, AssetMetadata.ASSET_TOP_ELEMENT, templateReaders, errorWriter)
		{
		}
		
		/// <summary> Searches for the element info. Needed to override the base lookup
		/// because of special asset characteristics.
		/// </summary>
		/// <param name="element">the element of interest in full path format.
		/// </param>
		/// <returns> information about the element.
		/// </returns>
		public override ElementInfo getElementInfo(Element element)
		{
			// Asset descriptors, artifacts, descriptor groups and related assets are looked up by
			// a name taken from an attribute rather than by element name, each falling back to a
			// generic type when no specific one exists.
			ElementInfo elementInfo = null;
			System.String elementPath = element.getFullPathName();
			if (Helper.equal(elementPath, AssetMetadata.SELROREX_DESCRIPTOR_PATH))
			{
				elementInfo = getElementInfo(elementPath, element.getAttributeValue(AssetMetadata.ASSET_DESCRIPTOR_NAME_ATTRIBUTE));
				if (elementInfo == null)
				{
					// Return generic classifier.
					elementInfo = getElementInfo(elementPath, AssetMetadata.ASSET_GENERIC_CLASSIFIER_SCHEMA_TYPE_NAME);
				}
			}
			else if (Helper.equal(elementPath, AssetMetadata.ASSET_ARTIFACT_PATH))
			{
				elementInfo = getElementInfo(elementPath, element.getAttributeValue(AssetMetadata.ASSET_ARTIFACT_CATEGORY_ATTRIBUTE));
				if (elementInfo == null)
				{
					// Return generic artifact.
					elementInfo = getElementInfo(elementPath, AssetMetadata.ASSET_GENERIC_ARTIFACT_SCHEMA_TYPE_NAME);
				}
			}
			else if (Helper.equal(elementPath, AssetMetadata.SELROREX_DESCRIPTOR_GROUP_PATH))
			{
				System.String groupName = element.getAttributeValue(AssetMetadata.SELROREX_DESCRIPTOR_GROUP_NAME_ATTRIBUTE);
				// Only the one known group name is resolved here; any other group falls through to
				// the base lookup.
				if (Helper.equal(groupName, AssetMetadata.SELROREX_DESCRIPTOR_GROUP_NAME))
				{
					elementInfo = getElementInfo(elementPath, AssetMetadata.SELROREX_DESCRIPTOR_GROUP_TYPE);
				}
			}
			else if (Helper.equal(elementPath, AssetMetadata.ASSET_RELATED_ASSET_PATH))
			{
				elementInfo = getElementInfo(elementPath, element.getAttributeValue(AssetMetadata.ASSET_RELATED_ASSET_NAME_ATTRIBUTE));
				if (elementInfo == null)
				{
					// Return generic relationship.
					Attribute typeXsi = (Attribute) element.getAttribute("relationship-type");
					// When no named relationship type matches, an Association relationship-type
					// gets the association type and everything else gets the generic related-asset
					// type.
					if ((System.Object) typeXsi != null && "Association".Equals(typeXsi.getValue()))
					{
						elementInfo = getElementInfo(elementPath, AssetMetadata.ASSOCIATION_RELATIONSHIP_NAME);
					}
					else
					{
						elementInfo = getElementInfo(elementPath, AssetMetadata.ASSET_GENERIC_RELATED_ASSET_SCHEMA_TYPE_NAME);
					}
				}
			}
			
			// Paths not handled above, and lookups that found nothing, defer to the base class.
			if (elementInfo == null)
			{
				elementInfo = base.getElementInfo(element);
			}
			
			// The obsolete xsi type attribute is stripped only when an element info was found, so
			// the element is changed as a side effect of a successful lookup.
			if (elementInfo != null)
			{
				Attribute type = (Attribute) element.getAttribute("type", Parse.XSI_NAMESPACE_OBSOLETE);
				if ((System.Object) type != null)
				{
					element.removeAttribute(type);
				}
			}
			
			return elementInfo;
		}
		
		/// <summary> The generic classifier, artifact and related-asset types stand for any name the
		/// templates do not define; an empty one has no name to show or validate.
		/// </summary>
		public override bool isGeneric(Candidate c)
		{
			System.String t = c.getSchemaTypeName();
			return Helper.equal(t, AssetMetadata.ASSET_GENERIC_CLASSIFIER_SCHEMA_TYPE_NAME) || Helper.equal(t, AssetMetadata.ASSET_GENERIC_ARTIFACT_SCHEMA_TYPE_NAME) || Helper.equal(t, AssetMetadata.ASSET_GENERIC_RELATED_ASSET_SCHEMA_TYPE_NAME);
		}
		
		/// <summary> Removes the schema location attribute and the xsi namespace
		/// declaration from the root element.
		/// </summary>
		/// <param name="e">root element of the schema as a JDOM tree
		/// </param>
		public override void  annotateRootElement(Element e)
		{
			// Both the schema location attribute and the namespace declaration are removed;
			// removing the declaration alone would leave an attribute in a namespace that is no
			// longer declared.
			Attribute schemaRef = (Attribute) e.getAttribute(Parse.NO_NAMESPACE_SCHEMA_LOCATION, Parse.XSI_NAMESPACE_OBSOLETE);
			if ((System.Object) schemaRef != null)
				e.removeAttribute(schemaRef);
			
			e.removeNamespaceDeclaration(Parse.XSI_NAMESPACE_OBSOLETE);
		}
	}
}
