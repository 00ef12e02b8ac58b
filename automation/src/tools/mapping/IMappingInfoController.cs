namespace com.selrorex.tools.mapping{
	using System;
	
	/// <summary> This interface defines a controller that acts as a repository for all <code>IMappingInformation</code>
	/// instances. This abstracts away the details of creating, finding, and deleting the appropriate
	/// mapping information objects.
	/// 
	/// </summary>
	public interface IMappingInfoController
	{
		/// <summary>
		/// This constant is shared by every implementation and can be read without an instance.
		/// Removing invalid mappings is a two-step process. markMappingInfosForDelete only flags
		/// mappings whose ICF or asset function is invalid, and deleteMappingInfosMarkedForDelete
		/// removes them. Between the two steps, getMappingInfosMarkedForDelete lets the caller
		/// inspect or report what will go. getMappingInformation returns null when no mapping links
		/// the pair, so use containsMapping when only a yes or no answer is needed.
		/// </summary>
		
		/// <summary> Adds a new mapping information to the mapping maintained by
		/// this controller, given the ICF, the asset function, and various
		/// paramters about the specudlative mapping.
		/// </summary>
		/// <param name="theICF">             the ICF
		/// </param>
		/// <param name="assetFunction">      the asset function
		/// </param>
		/// <param name="partialData">        true if the data is partial
		/// </param>
		/// <param name="additionalData">     true if the asset adds additional data
		/// </param>
		/// <param name="affinityRating">     the affinity rating
		/// </param>
		/// <param name="notes">              notes on the mapping
		/// 
		/// </param>
		/// <returns>  a new mapping information object.
		/// </returns>
		com.selrorex.tools.mapping.IMappingInformation addMapping(com.selrorex.tools.uml.IUMLObject theICF, com.selrorex.tools.uml.IUMLObject assetFunction, bool partialData, bool additionalData, int affinityRating, System.String notes);
		
		/// <summary> Determines whether this controller contains a given mapping,
		/// provided an ICF and an asset function.
		/// 
		/// </summary>
		/// <param name="">   ICF the ICF
		/// @param
		/// </param>
		/// <param name="">   AssetFn the asset function
		/// 
		/// </param>
		/// <returns>        true if the mapping exists
		/// </returns>
		bool containsMapping(com.selrorex.tools.uml.IUMLObject ICfn, com.selrorex.tools.uml.IUMLObject AssetFn);
		
		/// <summary> Gets the mapping information instance associated with the two given
		/// parameters
		/// 
		/// </summary>
		/// <param name="">   IC    the infrastructure capability
		/// @param
		/// </param>
		/// <param name="">   Asset the asset
		/// 
		/// </param>
		/// <returns>        IMappingInformation instance (null if not found)
		/// </returns>
		com.selrorex.tools.mapping.IMappingInformation getMappingInformation(com.selrorex.tools.uml.IUMLObject IC, com.selrorex.tools.uml.IUMLObject Asset);
		
		/// <summary> Gets a vector of all mapping objects currently contained
		/// by this controller
		/// 
		/// </summary>
		/// <returns>        a vector of all IMappingInformation objects
		/// </returns>
		java.util.Collection getMappingInformations();
		
		/// <summary> Removes a mapping stored by this controller
		/// 
		/// </summary>
		/// <param name="">   aMapping  the IMappingInformation instance to remove
		/// @param
		/// </param>
		void  removeMapping(IMappingInformation aMapping);
		
		/// <summary> Marks all of the mapping information that is no longer valid,
		/// meaning that either its ICF, its asset function, or both are invalid.
		/// Either one by itself marks its respective mapping info as not valid.
		/// Does NOT actually delete them -- that's up to the caller.
		/// 
		/// </summary>
		/// <returns>        a Vector of all IMappingInformation instances that
		/// are no longer valid, and have hence been marked
		/// </returns>
		java.util.Collection markMappingInfosForDelete();
		
		/// <summary> Returns a vector containing mapping information that has
		/// been marked for deletion
		/// 
		/// </summary>
		/// <returns>        a Vector of mapping information objects that
		/// have been marked for deletion
		/// </returns>
		java.util.Collection getMappingInfosMarkedForDelete();
		
		/// <summary> Deletes all mapping info objects that are marked for deletion
		/// </summary>
		void  deleteMappingInfosMarkedForDelete();
	}
	public static class IMappingInfoController_Fields
	{
		public static readonly System.String COPYRIGHT = "Copyright 2000 Example Software, Inc. All Rights Reserved";
	}
}
