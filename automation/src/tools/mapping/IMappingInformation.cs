namespace com.selrorex.tools.mapping{
	using System;
	
	/// <summary> An interface to the notion of mapping info used to describe the
	/// relationship between infrastructure capability function definitions and
	/// asset producing tool's functional (or "F") interface definitions
	/// 
	/// </summary>
	public interface IMappingInformation
	{
		/// <summary>
		/// This constant is shared by every implementation and can be read without an instance.
		/// isValid reflects whether both linked elements still exist in the model, so its result
		/// can change after the model is edited even though the mapping object itself is untouched.
		/// The additional flag marks a mapping as speculative rather than declared, and both it and
		/// the partial flag start as false until set.
		/// </summary>
		
		/// <summary> A purely speculative mapping is when the mapping info is
		/// yielded from computation as opposed to the tool author explictly
		/// declaring the mapping for the tool.
		/// 
		/// </summary>
		/// <returns>  true if speculated by the AIL tool
		/// </returns>
		/// <returns>  false if explicitly declared
		/// </returns>
		bool isAdditional();
		
		/// <summary> A mapping is "valid" as long as its ICF and asset functions
		/// still exist in the model
		/// 
		/// </summary>
		/// <returns>  true if the ICF and asset function still exist in the model.
		/// </returns>
		/// <returns>  false otherwise
		/// </returns>
		bool isValid();
		
		/// <summary> Returns an integer representing the affinity of the
		/// infrasstructure capability to the asset
		/// 
		/// </summary>
		/// <returns>        an Integer.
		/// </returns>
		int getAffinityRating();
		
		/// <summary> Gets the asset associated with the tool
		/// 
		/// </summary>
		/// <returns>        the captured UML asset
		/// </returns>
		com.selrorex.tools.mapping.CapturedUMLElement getAsset();
		
		/// <summary> Gets the infrastructure capability
		/// 
		/// </summary>
		/// <returns>        the captured UML ICF
		/// </returns>
		com.selrorex.tools.mapping.CapturedUMLElement getIC();
		
		/// <summary> Gets the notes on the mapping
		/// 
		/// </summary>
		/// <returns>        a String
		/// </returns>
		System.String getNotes();
		
		/// <summary> Partial mapping is where only part of the data from the ICF's
		/// domain is parseable by the asset capture program
		/// 
		/// </summary>
		/// <returns>  true if partial
		/// </returns>
		bool isPartial();
		
		/// <summary> Explicitly sets whether this mapping is purely mathematical
		/// (speculative) (as opposed to declared). default is false
		/// 
		/// </summary>
		/// <param name="">   additional true if this is speculated
		/// 
		/// </param>
		void  setAdditional(bool additional);
		
		/// <summary> Sets the notes
		/// 
		/// </summary>
		/// <param name="">   notes the notes as a String
		/// @param
		/// </param>
		void  setNotes(System.String notes);
		
		/// <summary> Sets whether this mapping is partial. The default value is FALSE
		/// 
		/// </summary>
		/// <param name="">    partial  true if partial
		/// @param
		/// </param>
		void  setPartial(bool partial);
		
		/// <summary> Sets the affinity using a new Integer
		/// </summary>
		/// <param name="affinityRating">     the new affinity rating
		/// </param>
		void  setAffinityRating(int affinityRating);
	}
	public static class IMappingInformation_Fields
	{
		public static readonly System.String COPYRIGHT = "Copyright 2000 Example Software, Inc. All Rights Reserved";
	}
}
