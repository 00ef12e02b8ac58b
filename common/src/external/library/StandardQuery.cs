/*
 * Extends AssetQuery with a name specification and with switches that choose which parts of an
 * asset a search looks at. The switches cover asset and function descriptions, asset and function
 * names, overviews, all classifiers, artifacts, and whether all tokens must match. The constructor
 * turns every switch off, so each stays off until its setter is called. The two
 * function-specification methods are marked obsolete and keep no state.
 */
namespace com.selrorex.external.library
{
	using System;
	using System.Resources;
	using System.Runtime.CompilerServices;
	
	using com.selrorex.common.logging;

	public class StandardQuery : AssetQuery
	{

		
		public static readonly  string COPYRIGHT = "Licensed Materials - Property of Example Co. Copyright Example Corp. 2004 - All rights reserved.";
		
		/// <summary>
		/// The constructor does not set this field, so it stays null until
		/// setAssetNameSpecification is called.
		/// </summary>
		public  System.String iv_assetNameSpecification ;
		public  bool iv_queryAssetDescriptions ;
		public  bool iv_queryFunctionDescriptions ;
		public  bool iv_queryAssetNames ;
		public  bool iv_queryFunctionNames ;
		public  bool iv_queryOverviews ;
		public bool iv_queryAllClassifiers;
		public bool iv_queryArtifacts;
		public bool iv_matchAllTokens;
		
		public virtual System.String getAssetNameSpecification()
		{
			return iv_assetNameSpecification;
		}
		/// <summary>
		/// This always returns an empty string, whatever was passed to setAssetFuncionSpecification
		/// earlier, because that method stores nothing.
		/// </summary>
		[Obsolete()]
		public virtual System.String getAssetFuncionSpecification()
		{
			return "";
		}
		public virtual void  setAssetNameSpecification(System.String spec)
		{
			iv_assetNameSpecification = spec;
		}
		/// <summary>
		/// This accepts the value and discards it. Because of the Obsolete attribute, the compiler
		/// warns at every call site.
		/// </summary>
		[Obsolete()]
		public virtual void  setAssetFuncionSpecification(System.String spec)
		{
		}
		
		//constructor
		public  StandardQuery()
		{
			// here the instance initializers are called.
			
			iv_queryAssetDescriptions = false;
			// These assignments match the defaults that C# already gives the fields, so a new
			// query reports false from every getQuery method and from getMatchAllTokens.
			iv_queryFunctionDescriptions = false;
			iv_queryAssetNames = false;
			iv_queryFunctionNames = false;
			iv_queryOverviews = false;
			iv_queryAllClassifiers = false;
			iv_queryArtifacts = false;
			iv_matchAllTokens = false;
		}
		public virtual bool getQueryAllClassifiers()
		{
			return iv_queryAllClassifiers;
		}
		public virtual bool getQueryArtifacts()
		{
			return iv_queryArtifacts;
		}
		public virtual bool getQueryAssetDescriptions()
		{
			return iv_queryAssetDescriptions;
		}
		public virtual bool getQueryFunctionDescriptions()
		{
			return iv_queryFunctionDescriptions;
		}
		public virtual bool getQueryOverviews()
		{
			return iv_queryOverviews;
		}
		public virtual bool getQueryAssetNames()
		{
			return iv_queryAssetNames;
		}
		public virtual bool getQueryFunctionNames()
		{
			return iv_queryFunctionNames;
		}
		public virtual void  setQueryAllClassifiers(bool queryAllClassifiers)
		{
			iv_queryAllClassifiers = queryAllClassifiers;
		}
		public virtual void  setQueryArtifacts(bool queryArtifacts)
		{
			iv_queryArtifacts = queryArtifacts;
		}
		public virtual void  setQueryAssetDescriptions(bool queryAssetDescriptions)
		{
			iv_queryAssetDescriptions = queryAssetDescriptions;
		}
		public virtual void  setQueryFunctionDescriptions(bool queryFunctionDescriptions)
		{
			iv_queryFunctionDescriptions = queryFunctionDescriptions;
		}
		public virtual void  setQueryOverviews(bool queryOverviews)
		{
			iv_queryOverviews = queryOverviews;
		}
		public virtual void  setQueryAssetNames(bool queryAssetNames)
		{
			iv_queryAssetNames = queryAssetNames;
		}
		public virtual void  setQueryFunctionNames(bool queryFunctionNames)
		{
			iv_queryFunctionNames = queryFunctionNames;
		}
		public virtual bool getMatchAllTokens()
		{
			return iv_matchAllTokens;
		}
		public virtual void  setMatchAllTokens(bool b)
		{
			iv_matchAllTokens = b;
		}
	}
}
