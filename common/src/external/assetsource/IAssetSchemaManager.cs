using System;
using com.ms.vjsharp.cor;
using java.util;
namespace com.selrorex.external.assetsource
{
	/// <summary> Interface IAssetSchemaManager.
	/// This interface is meant to be the versioning and validation class for asset
	/// templates.  Validation is for adding templates, the versioning/storing is for
	/// any delivery over the web.  If you aren't going through the SelroRex Assets
	/// UI, you can add things like constraints and definition templates without checking.
	/// However it is recommended you go through the manager.
	/// </summary>
	[JavaInterface]
	public interface IAssetSchemaManager
	{
		
		java.util.Collection getCompleteCaptureTemplates(System.String libraryId);


		com.selrorex.common.metadata.asset.AssetDefinitionTemplate getDefinitionTemplate(System.String libraryId);
		
		[JavaThrownExceptions("1;com/selrorex/common/metadata/asset/AssetTemplateValidationException;")]
		System.Boolean setIndividualConstraintTemplate(System.String libraryId, System.String constraintTemplate);
		
		[JavaThrownExceptions("1;com/selrorex/common/metadata/asset/AssetTemplateValidationException;")]
		System.Boolean setIndividualConstraintTemplate(System.String libraryId, System.String constraintTemplate, System.Boolean validate);


		com.selrorex.common.metadata.asset.IndividualConstraintTemplate getIndividualConstraintTemplate(System.String libraryId, System.String name);


		java.util.Collection getIndividualConstraintTemplates(System.String libraryId);
		
		[JavaThrownExceptions("1;com/selrorex/common/metadata/asset/AssetTemplateRemovalException;")]
		void  removeIndividualConstraintTemplate(System.String libraryId, System.String name);
		
		/// <summary>
		/// Removes every individual constraint template of the library in a single call.
		/// </summary>
		void  removeIndividualConstraintTemplates(System.String libraryId);
		
		[JavaThrownExceptions("1;com/selrorex/common/metadata/asset/AssetTemplateValidationException;")]
		void  setDefinitionTemplate(System.String libraryId, System.String definitionTemplate);
		


		com.selrorex.common.metadata.asset.CompositeConstraintTemplate getCompositeDefinitionTemplate(System.String libraryId);


		com.selrorex.common.metadata.asset.CompositeConstraintTemplate getCompositeConstraintTemplate(System.String libraryId, System.String name);


		com.selrorex.common.metadata.asset.AssetSchema getAssetSchema();

	
		void  removeDefinitionTemplate(System.String libraryId);
	}
}
