using System;
using java.util;
namespace com.selrorex.VSAddIn.AssetUserAddIn.Core.ExtensionsSupport
{
	/// <summary>
	/// Summary description for ArtifactCategoryRegistry.
	/// </summary>
	public class ArtifactCategoryRegistry 
	{
		public const string COPYRIGHT = "Copyright (c) 2003 SelroRex, Inc. All Rights Reserved.";

		/// <summary>
		/// A parent method called by ArtifactExtensionRegistry to add an ArtifactCategory to the registry.
		/// </summary>
		/// <param name="cat">An ArtifactCategory.</param>
		public void AddArtifactCategory(IArtifactCategory cat) 
		{
			m_categories.add(cat);
		}

		// clear out the categories
		public void ClearArtifactCategories() 
		{
			m_categories.clear();
		}


		/// <summary>
		/// A method to get all of the Categories.
		/// </summary>
		/// <returns>A collection of IArtifactCategories.</returns>
		public Collection GetAllCategories() 
		{
			// Returns the live list, so callers that change it change the registry.
			return m_categories;
		}

		/// <summary>
		/// A method to get an ArtifactCategory by id.
		/// </summary>
		/// <param name="id">The id string for the proper IArtifactCategory.</param>
		/// <returns>An IArtifactCategory.</returns>
		public IArtifactCategory GetCategory(string id) 
		{
			for(int i=0; i<m_categories.size(); i++) 
			{
				IArtifactCategory cat = (IArtifactCategory)m_categories.get(i) ;
				// This is a linear search that returns the first category with an equal ID, so a
				// duplicate ID is never reached. It throws if a category has a null ID.
				if(cat.ID.Equals(id))
					return cat;
			}
			return null;
		}

		public Collection GetCategories(int containtment) 
		{
			Collection catCol = new ArrayList();
			for(int i=0; i<m_categories.size(); i++) 
			{
				IArtifactCategory cat = (IArtifactCategory)m_categories.get(i) ;
				// Returns a new list of the categories whose containment matches, or an empty list
				// if none do.
				if(cat.Containtment.Equals(containtment))
					catCol.add(cat);
			}
			return catCol;
		}

		public IArtifactCategory GetDefaultCategory() 
		{
			return m_defaultCategory;
		}

		// 当启动器的类型中的isDefault标示为true时，则启动该类型所对应的向导页面
		public void SetDefaultCategory(IArtifactCategory cat) 
		{
			// This is not tied to the Default flag of any category; the two can disagree.
			m_defaultCategory = cat;
		}

		/// <summary>
		/// 类型列表
		/// </summary>
		private ArrayList m_categories = new ArrayList();

		private IArtifactCategory m_defaultCategory;
	}
}
