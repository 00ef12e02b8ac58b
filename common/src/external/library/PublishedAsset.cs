/*
 * Carries one published asset's descriptive data: name, version, URN, asset id, overview,
 * description, and arrays of functions, artifacts, related assets, and classifiers, plus a
 * subscription flag. The three-argument constructor fills only name, version, and URN, leaving
 * every other reference null. The no-argument constructor leaves all of them null. Setters store
 * arrays by reference, so later changes to a caller's array show up here. ToString and
 * MemberwiseClone go through the ObjectImpl helpers.
 */
namespace com.selrorex.external.library
{
	using System;
	using com.ms.vjsharp.lang;
	using System.Resources;
	using System.Runtime.CompilerServices;
	
	using com.selrorex.common.logging;
	
	public class PublishedAsset : java.io.Serializable
	{

		public static readonly  string COPYRIGHT = "Licensed Materials - Property of Example Co. Copyright Example Corp. 2004 - All rights reserved.";
		
		public System.String m_name;
		public System.String m_version;
		/// <summary>
		/// getURN reads this field and setURN writes it. The three-argument constructor also fills
		/// it from its stringURN argument.
		/// </summary>
		public System.String m_stringURN;
		public System.String m_overview;
		public System.String m_description;
		public System.String m_assetID;
		public  AssetFunction[] m_functions;
		public AssetArtifact[] m_artifacts;
		public RelatedAsset[] m_relatedAssets;
		public  AssetClassifier[] m_assetClassifiers;
		/// <summary>
		/// This flag starts false in both constructors; only setSubscribed changes it.
		/// </summary>
		public  bool iv_isSubscribed = false;
		
		public virtual System.String getName()
		{
			return m_name;
		}
		public virtual System.String getVersion()
		{
			return m_version;
		}
		public virtual System.String getURN()
		{
			return m_stringURN;
		}
		public virtual System.String getAssetId()
		{
			return m_assetID;
		}
		public virtual System.String getOverview()
		{
			return m_overview;
		}
		public virtual System.String getDescription()
		{
			return m_description;
		}
		public virtual AssetFunction[] getFunctions()
		{
			return m_functions;
		}
		public virtual AssetArtifact[] getArtifacts()
		{
			return m_artifacts;
		}
		public virtual RelatedAsset[] getRelatedAssets()
		{
			return m_relatedAssets;
		}
		public virtual AssetClassifier[] getAssetClassifiers()
		{
			return m_assetClassifiers;
		}
		
		public virtual void  setSubscribed(bool isSubscribed)
		{
			iv_isSubscribed = isSubscribed;
		}
		
		public virtual bool isSubscribed()
		{
			return iv_isSubscribed;
		}
		
		public virtual void  setName(System.String name)
		{
			m_name = name;
		}
		public virtual void  setVersion(System.String version)
		{
			m_version = version;
		}
		public virtual void  setURN(System.String urn)
		{
			m_stringURN = urn;
		}
		public virtual void  setAssetId(System.String assetID)
		{
			m_assetID = assetID;
		}
		public virtual void  setOverview(System.String overview)
		{
			m_overview = overview;
		}
		public virtual void  setDescription(System.String description)
		{
			m_description = description;
		}
		public virtual void  setFunctions(AssetFunction[] functions)
		{
			m_functions = functions;
		}
		public virtual void  setArtifacts(AssetArtifact[] artifacts)
		{
			m_artifacts = artifacts;
		}
		public virtual void  setRelatedAssets(RelatedAsset[] relatedAssets)
		{
			m_relatedAssets = relatedAssets;
		}
		public virtual void  setAssetClassifiers(AssetClassifier[] descriptors)
		{
			m_assetClassifiers = descriptors;
		}
		public  PublishedAsset()
		{
			// here the instance initializers are called.
			
			iv_isSubscribed = false;
		}
		
		/// <summary>
		/// Example: new PublishedAsset("Parser", "1.0", urn) gives getName() "Parser" and
		/// getVersion() "1.0", while getFunctions() and getDescription() return null until they are
		/// set.
		/// </summary>
		public  PublishedAsset(System.String name, System.String version, System.String stringURN)
		{
			// here the instance initializers are called.
			
			iv_isSubscribed = false;
			m_name = name;
			m_version = version;
			m_stringURN = stringURN;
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
