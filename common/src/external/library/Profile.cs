/*
 * Holds a profile's description, its non-functional requirement criteria, its scoring parameters,
 * and its sort classifier names. The constructor starts the description as an empty string and
 * creates a default ScoringParameters, so getScoringParameters returns an object even before any
 * setter is called. The criteria and classifier arrays stay null until set.
 */
namespace com.selrorex.external.library
{
	using System;
	using System.Resources;
	using System.Runtime.CompilerServices;
	
	using com.selrorex.common.logging;
	using com.selrorex.external.assetsource;
	
	public  class Profile : Entity, java.io.Serializable
	{

		
		public static readonly  string COPYRIGHT = "Licensed Materials - Property of Example Co. Copyright Example Corp. 2004 - All rights reserved.";
		private static Logger logger;
		
		public  System.String mDescription ;
		public  ClassifierCriteria[] mNFRs;
		public  ScoringParameters mScoringParameters ;
		public  System.String[] mSortClassifiers;
		
		public virtual System.String getDescription()
		{
			return mDescription;
		}
		public virtual ClassifierCriteria[] getNonFunctionalRequirements()
		{
			return mNFRs;
		}
		public virtual ScoringParameters getScoringParameters()
		{
			return mScoringParameters;
		}
		public virtual System.String[] getSortClassifiers()
		{
			return mSortClassifiers;
		}
		public virtual void  setDescription(System.String desc)
		{
			mDescription = desc;
		}
		/// <summary>
		/// This stores the array under mNFRs, which is the field getNonFunctionalRequirements
		/// reads, so both method names refer to the same data.
		/// </summary>
		public virtual void  setNonFunctionalRequirements(ClassifierCriteria[] classifierCriteria)
		{
			mNFRs = classifierCriteria;
		}
		public virtual void  setScoringParameters(ScoringParameters sp)
		{
			mScoringParameters = sp;
		}
		public virtual void  setSortClassifiers(System.String[] sclass)
		{
			mSortClassifiers = sclass;
		}
		public  Profile()
		{
			// here the instance initializers are called.
			
			mDescription = "";
			// Each profile gets a fresh instance, so changing thresholds through one profile does
			// not touch another unless setScoringParameters shares one object between them.
			mScoringParameters = new ScoringParameters();
		}
		static Profile()
		{
			{
				logger = Logger.getLogger("com.selrorex.library");
			}
		}
	}
}
