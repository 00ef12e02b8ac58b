using System;

namespace com.selrorex.common.metadata.asset
{
	
	/// <summary> This class is the representation of an predefined asset metadata template.</summary>
	
	public class PredefinedAssetMetadataTemplate:AssetDefinitionTemplate
	{
		public static System.String COPYRIGHT = CopyrightInfo.COPYRIGHT_STRING_FULL;
		
		/// <summary>Compiled in as the resource PredefinedAssetMetadataTemplate.xml.</summary>
		public static System.String PREDEFINED_ASSET_METADATA_TEMPLATE = new System.IO.StreamReader(typeof(PredefinedAssetMetadataTemplate).Assembly.GetManifestResourceStream("com.selrorex.common.metadata.asset.PredefinedAssetMetadataTemplate.xml")).ReadToEnd();
		
		
		/// <summary> Get the predefined asset metadata template.
		/// This template is compiled in, and in that sense immutable.
		/// <br>
		/// Availability:  since v2.0
		/// </summary>
		/// <returns> the predefined asset metadata template
		/// </returns>
		public static System.String getPredefinedAssetMetadataTemplate()
		{
			return PREDEFINED_ASSET_METADATA_TEMPLATE;
		}
		
		//-------------------------------------------------------------------------
		
		/// <summary> Construct a AssetDefinitionTemplate from a Template file.
		/// 
		/// <br>
		/// Availability:  since v5.5
		/// </summary>
		/// <param name="templateReader">the Reader stream that reads a template file.
		/// 
		/// </param>
		/// <throws>  MetadataSchemaConflictException if the generated template has a Classifier by the same name as a Predefined Classifier </throws>
		public PredefinedAssetMetadataTemplate(java.io.Reader templateReader) : base(templateReader)
		{
			// Set before fixAssetTypeDefinition so that step may define artifact minOccurs.
			setAllowDefineArtifactMinOccurs(true);
			fixAssetTypeDefinition();
		}
	}
}
