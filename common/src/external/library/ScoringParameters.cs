/*
 * Groups the settings used for scoring: two integer affinity thresholds and two flags about
 * partial and additional logic in functions. The constructor sets nothing, so a new object has
 * both thresholds at 0 and both flags false. Profile creates one of these for each new profile.
 * The setters accept any int, with no range check. ToString and MemberwiseClone go through the
 * ObjectImpl helpers.
 */
namespace com.selrorex.external.library
{
	using System;
	using com.ms.vjsharp.lang;
	using System.Resources;
	using System.Runtime.CompilerServices;
	
	using com.selrorex.common.logging;
	
	public  class ScoringParameters : java.io.Serializable
	{

		public static readonly  string COPYRIGHT = "Licensed Materials - Property of Example Co. Copyright Example Corp. 2004 - All rights reserved.";
		  
		/// <summary>
		/// This threshold is stored apart from iv_assetLevelAffinityThreshold, and setting one
		/// never changes the other.
		/// </summary>
		public int iv_individualFunctionAffinityThreshold ;
		public bool iv_allowPartialLogicInFunctions;
		public bool iv_allowAdditionalLogicInFunctions;
		public int iv_assetLevelAffinityThreshold;
		
		public virtual int getIndividualFunctionAffinityThreshold()
		{
			return iv_individualFunctionAffinityThreshold;
		}
		public virtual void  setIndividualFunctionAffinityThreshold(int individualFunctionAffinityThreshold)
		{
			iv_individualFunctionAffinityThreshold = individualFunctionAffinityThreshold;
		}
		public virtual bool getAllowPartialLogicInFunctions()
		{
			return iv_allowPartialLogicInFunctions;
		}
		public virtual void  setAllowPartialLogicInFunctions(bool allowPartialLogicInFunctions)
		{
			iv_allowPartialLogicInFunctions = allowPartialLogicInFunctions;
		}
		public virtual bool getAllowAdditionalLogicInFunctions()
		{
			return iv_allowAdditionalLogicInFunctions;
		}
		public virtual void  setAllowAdditionalLogicInFunctions(bool allowAdditionalLogicInFunctions)
		{
			iv_allowAdditionalLogicInFunctions = allowAdditionalLogicInFunctions;
		}
		public virtual int getAssetLevelAffinityThreshold()
		{
			return iv_assetLevelAffinityThreshold;
		}
		public virtual void  setAssetLevelAffinityThreshold(int assetLevelAffinityThreshold)
		{
			iv_assetLevelAffinityThreshold = assetLevelAffinityThreshold;
		}
		public  ScoringParameters()
		{
		}
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		public override System.String ToString()
		{
			return ObjectImpl.jloToString(this);
		}
	}
}
