using System;
using com.ms.vjsharp.lang;
using com.selrorex.common.metadata;
namespace com.selrorex.common.metadata.asset
{
	/// <summary> Utility for processing metadata templates.
	/// 
	/// </summary>
	[com.ms.vjsharp.cor.JavaInterfaces("1;java/io/Serializable;")]
	public class AssetTemplateSchemaInfo : SchemaInfo, java.io.Serializable
	{
		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static System.String COPYRIGHT;
		/// <summary> Construct AssetTemplateSchemaInfo from the given reader.</summary>
		///  <param name="schemaReader">a reader of the template document
		///  </param>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/selrorex/common/metadata/MetadataSchemaConflictException;")]
		public AssetTemplateSchemaInfo(java.io.Reader schemaReader):base(schemaReader, AssetTemplate.TEMPLATE_TOP_ELEMENT_NAME)
		{
		}
		
		/// <summary> Construct AssetTemplateSchemaInfo from the given reader. Include definition and individual
		/// constraint template readers. No requirement for
		/// providing constraint templates.
		/// </summary>
		/// <param name="schemaReader">reader to the asset schema document
		/// </param>
		/// <param name="templateReaders">valid reader to the asset template metadata schema,
		/// <code>null</code> if no templates
		/// </param>
		/// <param name="errorWriter">the writer to records validation errors <code>null</code> if
		/// there is no writer
		/// </param>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/selrorex/common/metadata/MetadataSchemaConflictException;")]
		public AssetTemplateSchemaInfo(java.io.Reader schemaReader, java.io.Reader[] templateReaders, java.io.Writer errorWriter):base(schemaReader, AssetTemplate.TEMPLATE_TOP_ELEMENT_NAME, templateReaders, errorWriter)
		{
		}
		
		/// <summary> Searches for the element info. Needed to override the base lookup
		/// due to the special metadata characteristics.
		/// </summary>
		/// <param name="element">the element of interest in full path format.
		/// </param>
		/// <returns> information about the element.
		/// </returns>
		public override ElementInfo getElementInfo(Element element)
		{
			ElementInfo elementInfo = null;

            // An element-level definition takes priority over one found by type name.
            elementInfo = base.getElementInfo(element);
			
			if (elementInfo == null)
			{
				// element-level override not found... so check for type overriding
				System.String elementPath = element.getFullPathName();
				
                // Falls back to a type named after the element with a "Type" suffix, for example
                // element "classifier" looks up "classifierType".
                elementInfo = base.getElementInfo(elementPath, element.getName() + "Type");
			}
			
			return elementInfo;
		}
	}
}
