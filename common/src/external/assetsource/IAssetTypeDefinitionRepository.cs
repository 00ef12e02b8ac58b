/*
 * Declares per-library storage of AssetTypeDefinition objects. Lookup, listing and removal take a
 * libraryId and a name where needed, while update and create take only the definition.
 */
using System;
using com.ms.vjsharp.cor;
namespace com.selrorex.external.assetsource
{
	/// <summary> Interface IAssetTypeDefinitionRepository.
	/// 
	/// </summary>
	[JavaInterface]
	public interface IAssetTypeDefinitionRepository
	{
		
		AssetTypeDefinition getAssetTypeDefinition(System.String libraryId, System.String name);


		java.util.Collection getAssetTypeDefinitions(System.String libraryId);


		//-------------------------------------------------------------------------
		// This function removes an asset type definition from a library.
		//-------------------------------------------------------------------------
		void  removeAssetTypeDefinition(System.String libraryId, System.String name);
		
		/// <summary>
		/// update declares NotFoundException and create below declares DuplicateException. Their
		/// signatures are otherwise identical, so the declared exception is what sets them apart.
		/// </summary>
		[JavaThrownExceptions("1;com/selrorex/external/NotFoundException;")]
		void  update(AssetTypeDefinition assetTypeDefinition);
		
		[JavaThrownExceptions("1;com/selrorex/external/DuplicateException;")]
		void  create(AssetTypeDefinition assetTypeDefinition);
	}
}
