/*
 * Declares per-library stereotype storage: lookup, listing and removal take a libraryId, while
 * create and update take only the AssetStereotype.
 */
using System;
using com.ms.vjsharp.cor;
namespace com.selrorex.external.assetsource
{
	/// <summary> Interface IAssetStereoTypeRepository.
	/// 
	/// </summary>
	[JavaInterface]
	public interface IAssetStereotypeRepository
	{

		AssetStereotype getAssetStereotype(System.String libraryId, System.String stereotypeName);


		java.util.Collection getAssetStereotypes(System.String libraryId);

		
		/// <summary>
		/// update declares NotFoundException and create below declares DuplicateException, so they
		/// differ only in which case fails.
		/// </summary>
		[JavaThrownExceptions("1;com/selrorex/external/NotFoundException;")]
		void  update(AssetStereotype assetStereotype);

		
		
		
		[JavaThrownExceptions("1;com/selrorex/external/DuplicateException;")]
		void  create(AssetStereotype assetStereotype);

		void  removeAssetStereoType(System.String libraryId, System.String name);
	}
}
