/*
 * Holds the list of branch options that decide which top-level branches of the asset tree are
 * shown. It builds that list from a user's account name and roles, and saves or restores it as an
 * XML element. getUserSpecificFilter creates a fresh filter and, when given an older one, carries
 * each branch's checked state across by branch type. adaptFilterToProjectUser uses it to swap new
 * options into an existing filter. Listeners registered through addPropertyChangeListener are
 * called by fireDataChanged whenever setModified(true) runs.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using java.util;
using org.jdom;

namespace com.selrorex.logidex.plugins.core
{
	public class AssetTreeFilter
	{
		/// <summary>
		/// Element name of the root written by saveToXML; each option becomes one child of it.
		/// </summary>
		[JavaFlags(25)]
		public static System.String TAG_FILTER = "filter";

		private System.Boolean modified;

		[JavaFlags(25)]
		public static System.String CHANGE_FILTER_MODIFIED = "CHANGE_FILTER_MODIFIED";

		private ArrayList listOptions;

		/// <summary>
		/// Only stored and returned here; getUserSpecificFilter sets it on every filter it builds.
		/// </summary>
		private ILibraryDispatcher m_library;

		/// <summary>
		/// Stays null until the first addPropertyChangeListener call.
		/// </summary>
		private Vector editorStateListeners;

		public virtual void  setLibrary(ILibraryDispatcher library)
		{
			this.m_library = library;
		}

		public virtual ILibraryDispatcher getLibrary()
		{
			return m_library;
		}

		public virtual ArrayList getFilterOptions()
		{
			return listOptions;
		}

		public virtual void  setFilterOptions(ArrayList list)
		{
			listOptions = list;
		}

		/// <summary>
		/// Linear scan that returns the first option whose branch type matches, or null when none
		/// does, for example CATALOG_BRANCH on a filter built for an anonymous user.
		/// </summary>
		public virtual IFilterOption getFilterOption(System.Int32 branchType)
		{
			for (System.Int32 i = 0; i < listOptions.size(); i++)
			{
				IFilterOption o = (IFilterOption) listOptions.get(i);
				if (o.getBranchType() == branchType)
					return o;
			}
			return null;
		}

		public virtual Element saveToXML()
		{
			Element root = new Element(TAG_FILTER);
			// Children follow list order, so the saved XML keeps the order in which
			// getUserSpecificFilter added the options.
			for (System.Int32 i = 0; i < listOptions.size(); i++)
			{
				IFilterOption option = (IFilterOption) listOptions.get(i);
				root.addContent(option.saveToXML());
			}
			return root;
		}

		public virtual void  restoreFromXML(Element root)
		{
			// A null root leaves the current options unchanged.
			if (root == null)
				return ;
			// Only children named filteroption are read; any other child elements are ignored.
			List nodes = root.getChildren(FilterOptionImpl.TAG_FILTER_OPTION);
			for (System.Int32 i = 0; i < nodes.size(); i++)
			{
				Element node = (Element) nodes.get(i);
				// Restored options are appended to whatever listOptions already holds, so
				// restoring into a filter that has options adds to them.
				listOptions.add(new FilterOptionImpl(node));
			}
		}

		public virtual System.Boolean isModified()
		{
			return modified;
		}

		public virtual void  setModified(System.Boolean modified)
		{
			System.Boolean old = this.modified;
			this.modified = modified;
			// Only a change to true notifies listeners, always with an empty property name and old
			// FALSE, new TRUE; setting false is silent.
			if (modified)
			{
				PropertyChangeEvent newEvent = new PropertyChangeEvent(this, "", java.lang.Boolean.FALSE, java.lang.Boolean.TRUE);
				fireDataChanged(newEvent);
			}
		}

		/// <summary>
		/// This method creates user filter from scratch.
		/// </summary>
		/// <param name="user">user who we want to create a new filter for</param>
		/// <param name="library">library</param>
		/// <returns>user filter</returns>
		public static AssetTreeFilter getUserSpecificFilter(com.selrorex.external.library.ProjectUser user, ILibraryDispatcher library)
		{
			// With no old filter, every option this creates starts checked.
			return getUserSpecificFilter(user, null, library);
		}

		/// <summary>
		/// This method creates user filter from scratch saving state from the old filter.
		/// </summary>
		/// <param name="user">user who we want to create a new filter for</param>
		/// <param name="oldFilter">old filter</param>
		/// <param name="library">library</param>
		/// <returns>user filter</returns>
		public static AssetTreeFilter getUserSpecificFilter(com.selrorex.external.library.ProjectUser user, AssetTreeFilter oldFilter, ILibraryDispatcher library)
		{
			AssetTreeFilter filter = new AssetTreeFilter();
			filter.setLibrary(library);
			// A null user yields a filter with no options at all.
			if (user == null)
				return filter;
			// The account name is lower-cased first, so any casing of anonymous takes this branch,
			// which offers only Assets, Reference Models and Favorites.
			if (StringImpl.toLowerCase(user.getAccountName()).Equals("anonymous"))
			{
				IFilterOption option;
				// Each option copies the checked state of the old filter's option with the same
				// branch type, or defaults to true. For example, if the old filter had Favorites
				// unchecked, the new Favorites is unchecked too.
				option = oldFilter == null?null:oldFilter.getFilterOption(AssetTreeNodeConstants.ASSET_BRANCH);
				filter.listOptions.add(new FilterOptionImpl("Assets", AssetTreeNodeConstants.ASSET_BRANCH, option == null?true:option.isChecked()));
				option = oldFilter == null?null:oldFilter.getFilterOption(AssetTreeNodeConstants.MODELS_BRANCH);
				filter.listOptions.add(new FilterOptionImpl("Reference Models", AssetTreeNodeConstants.MODELS_BRANCH, option == null?true:option.isChecked()));
				option = oldFilter == null?null:oldFilter.getFilterOption(AssetTreeNodeConstants.FAVORITES_BRANCH);
				filter.listOptions.add(new FilterOptionImpl("Favorites", AssetTreeNodeConstants.FAVORITES_BRANCH, option == null?true:option.isChecked()));
			}
			else
			{
				System.Boolean userRole = user.getRoles().contains("Asset User");
				System.Boolean catalogerRole = user.getRoles().contains("Cataloger");
				// Either role gets the same six branches; a user with neither role ends up with an
				// empty list.
				if (userRole || catalogerRole)
				{
					IFilterOption option;
					option = oldFilter == null?null:oldFilter.getFilterOption(AssetTreeNodeConstants.ASSET_BRANCH);
					filter.listOptions.add(new FilterOptionImpl("Assets", AssetTreeNodeConstants.ASSET_BRANCH, option == null?true:option.isChecked()));
					option = oldFilter == null?null:oldFilter.getFilterOption(AssetTreeNodeConstants.QUERY_BRANCH);
					filter.listOptions.add(new FilterOptionImpl("Asset Queries", AssetTreeNodeConstants.QUERY_BRANCH, option == null?true:option.isChecked()));
					option = oldFilter == null?null:oldFilter.getFilterOption(AssetTreeNodeConstants.MBSQUERY_BRANCH);
					filter.listOptions.add(new FilterOptionImpl("MBS Queries", AssetTreeNodeConstants.MBSQUERY_BRANCH, option == null?true:option.isChecked()));
					option = oldFilter == null?null:oldFilter.getFilterOption(AssetTreeNodeConstants.MODELS_BRANCH);
					filter.listOptions.add(new FilterOptionImpl("Reference Models", AssetTreeNodeConstants.MODELS_BRANCH, option == null?true:option.isChecked()));
					option = oldFilter == null?null:oldFilter.getFilterOption(AssetTreeNodeConstants.SUBSCRIBED_BRANCH);
					filter.listOptions.add(new FilterOptionImpl("Subscribed Assets", AssetTreeNodeConstants.SUBSCRIBED_BRANCH, option == null?true:option.isChecked()));
					option = oldFilter == null?null:oldFilter.getFilterOption(AssetTreeNodeConstants.FAVORITES_BRANCH);
					filter.listOptions.add(new FilterOptionImpl("Favorites", AssetTreeNodeConstants.FAVORITES_BRANCH, option == null?true:option.isChecked()));
				}

				// A Cataloger gets a seventh Catalog option after the six above. Since older
				// filters built for other roles have no Catalog entry, it usually starts checked.
				if (catalogerRole)
				{
					IFilterOption option;
					option = oldFilter == null?null:oldFilter.getFilterOption(AssetTreeNodeConstants.CATALOG_BRANCH);
					filter.listOptions.add(new FilterOptionImpl("Catalog", AssetTreeNodeConstants.CATALOG_BRANCH, option == null?true:option.isChecked()));
				}
			}
			return filter;
		}

		/// <summary>
		/// oldFilter must not be null because its list is replaced here. It keeps its own
		/// listeners, modified flag and library, and no change event is fired.
		/// </summary>
		public static void  adaptFilterToProjectUser(com.selrorex.external.library.ProjectUser user, AssetTreeFilter oldFilter, ILibraryDispatcher library)
		{
			AssetTreeFilter filter = getUserSpecificFilter(user, oldFilter, library);
			oldFilter.setFilterOptions(filter.getFilterOptions());
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public virtual void  removePropertyChangeListener(IPropertyChangeListener l)
		{
			// Nothing happens when the listener was never added.
			if (editorStateListeners != null && editorStateListeners.contains(l))
			{
				// The field is reassigned to the edited clone rather than changing the vector it
				// referenced, so a dispatch loop already holding the old reference is not
				// disturbed.
				Vector v = (Vector) editorStateListeners.MemberwiseClone();
				v.removeElement(l);
				editorStateListeners = v;
			}
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public virtual void  addPropertyChangeListener(IPropertyChangeListener l)
		{
			// The first registration creates a vector of capacity 2. Adding a listener that is
			// already present leaves the field untouched, so duplicates are never stored.
			Vector v = editorStateListeners == null?new Vector(2):(Vector) editorStateListeners.MemberwiseClone();
			if (!v.contains(l))
			{
				v.addElement(l);
				editorStateListeners = v;
			}
		}

		[JavaFlags(4)]
		public virtual void  fireDataChanged(PropertyChangeEvent changeEvent)
		{
			if (editorStateListeners != null)
			{
				// The vector and its size are read once, so a listener that adds or removes
				// listeners during dispatch replaces the field without changing this loop's
				// targets.
				Vector targets = editorStateListeners;
				System.Int32 size = targets.size();
				for (System.Int32 i = 0; i < size; i++)
				{
					((IPropertyChangeListener) targets.elementAt(i)).propertyChange(changeEvent);
				}
			}
		}

		public AssetTreeFilter()
		{
			InitBlock();
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		[JavaFlags(32770)]
		private void  InitBlock()
		{
			// A new filter starts unmodified with an empty, non-null option list, so
			// getFilterOption and saveToXML work before any options exist.
			modified = false;
			listOptions = new ArrayList();
		}

		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(32772)]
		public virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		[JavaFlags(32769)]
		public override System.String ToString()
		{
			return ObjectImpl.jloToString(this);
		}
	}
}
