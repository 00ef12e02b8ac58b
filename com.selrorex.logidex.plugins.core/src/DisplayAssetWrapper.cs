using System;
using com.selrorex.external.library;
using com.selrorex.logidex.plugins.core;
using com.selrorex.logidex.plugins.utility;

namespace com.selrorex.logidex.plugins.core
{
	/// <summary>
	/// This class represents a display asset which is a collection of
	/// assetURN,assetID, library(through super class)
	/// AND
	/// it's Display title and its image- through DisplayAsset
	///
	/// The purpose of this class is to be shown in a list, showing a user
	/// friendly title and image
	/// </summary>
	public class DisplayAssetWrapper:DefaultAssetIdentifierWrapper, ILibraryItem
	{
		/// <summary>encapsulated DisplayAsset</summary>
		private DisplayAsset displayAsset;
        /// <summary>
        /// Classifier and their values.
        /// </summary>
		private java.util.HashMap classifiers = null;

		/// <summary>
		/// Whether the asset is subscribed.
		/// </summary>
		private bool subscribed = false;

		private static /*final*/ System.String IMAGE = "asset.gif";

		/// <summary>
		/// Class constructor
		/// <para/>
		/// @param displayAsset the display asset to be encapsuled
		/// </summary>
		public DisplayAssetWrapper(DisplayAsset displayAsset, ILibraryDispatcher libraryDispatcher):base(displayAsset.getAssetURNString(), displayAsset.getAssetId(), libraryDispatcher)
		{
			// initMembers runs first so that the classifier map exists before any classifier is
			// added.
			initMembers();
			this.displayAsset = displayAsset;
		}

		/// <summary>
		/// Returns the encapsulated DisplayAsset.
		/// </summary>
		/// <returns> the DisplayAsset </returns>
		virtual public DisplayAsset getDisplayAsset()
		{
			return displayAsset;
		}

		/// <summary>
		/// Returns the title shown in the GUI.
		/// The title consists of the asset name and asset version.
		/// 
		/// <para/>
		/// @return the display title which should be the asset name+version
		/// </summary>
		/// <returns> The display title string; </returns>
		virtual public System.String getDisplayTitle()
		{
			// A null name or version is shown as the text "null", because string concatenation
			// does not skip null.
			return this.displayAsset.getAssetName() + " " + this.displayAsset.getAssetVersion();
		}

		/// <summary>
		/// Returns the display icon. Currently returns the asset image.
		/// </summary>
		/// <returns> An icon representing the associated asset </returns>
		virtual public System.String getDisplayImage()
		{
			return "asset.gif";
		}

		/// <summary>
		/// Sets a library.
		/// </summary>
		/// <param name="library"> The library to set. </param>
		public virtual void  setLibrary(ILibraryDispatcher library)
		{
			libraryDispatcher = library;
		}

		/// <summary>
		/// Sets the collection of classifiers and their values.
		/// </summary>
		/// <param name="classifiers"> A hashtable containing the classifiers and their values. </param>
		public virtual void setTreeClassifiers(java.util.HashMap classifiers)
		{
			this.classifiers = classifiers;
		}

		/// <summary>
		/// Gets the collection of classifiers and their values.
		/// </summary>
		/// <returns> A hashtable containing the classifiers and their values. </returns>
		public virtual java.util.HashMap getTreeClassifiers()
		{
			return classifiers;
		}

		/// <summary>
		/// Gets the values of a classifier.
		/// </summary>
		/// <param name="value"> The classifier to search values for. </param>
		/// <returns> The values of given classifier; </returns>
		public virtual System.String[] getActualClassifierValues(System.String value)
		{
			// For an unknown classifier the map returns null and the null set is passed to
			// toArray.
			java.util.HashSet set = (java.util.HashSet) classifiers.get(value);
			return (System.String[]) CollectionsUtil.toArray(set, new System.String[0]);
		}

		public override bool Equals(System.Object obj)
		{
			if (!(obj is DisplayAssetWrapper))
			{
				return false;
			}
			DisplayAssetWrapper wrapper = (DisplayAssetWrapper) obj;
			// Two wrappers are equal when their URN strings are equal, whatever their library.
			return displayAsset.getAssetURNString().Equals(wrapper.getDisplayAsset().getAssetURNString());
		}

		/// <summary>
		/// Tells the library to notify it whenever changes are made to the assets
		/// represented by the wrapper.
		/// </summary>
		/// <exception cref="System.Exception"> If the library could not be contacted </exception>
		public virtual void  subscribe()
		{
			// The subscribed flag is not changed here; setSubscribed has to be called on its own.
			libraryDispatcher.registerForNotification(new System.String[]{displayAsset.getAssetURNString()});
		}

		/// <summary>
		/// Tells the library to stop notifications about the assets
		/// represented by the wrapper.
		/// </summary>
		/// <exception cref="System.Exception"> If the library could not be contacted </exception>
		public virtual void  unsubscribe()
		{
			libraryDispatcher.removeUserNotificationRegistration(new System.String[]{displayAsset.getAssetURNString()});
		}

		/// <summary>
		/// Checks whether this asset is subscribed for updates.
		/// </summary>
		/// <returns> True if subscribed, false otherwise. </returns>
		public virtual bool isSubscribed()
		{
			return subscribed;
		}

		/// <summary>
		/// Subscribes or unsubscribes this asset for updates.
		/// </summary>
		/// <param name="isSubscribed"> True to subscribe, otherwise false. </param>
		public virtual void  setSubscribed(bool isSubscribed)
		{
			this.subscribed = isSubscribed;
		}

		/// <summary>
		/// Adds a classifier/value pair to the classifiers.
		/// </summary>
		/// <param name="classifier"> The classifier part to add. </param>
		/// <param name="value">      The value part to add. </param>
		public virtual void  addClassifierValuePair(System.String classifier, System.String value)
		{
			// A value that is already in the set is not added again, because HashSet ignores
			// duplicates.
			if (classifiers.containsKey(classifier))
			{
				java.util.HashSet set = (java.util.HashSet) classifiers.get(classifier);
				set.add(value);
				classifiers.put(classifier, set);
			}
			else
			{
				java.util.HashSet set = new java.util.HashSet(5);
				set.add(value);
				classifiers.put(classifier, set);
			}
		}

		/// <summary>
		/// Gets the values of given classifier.
		/// </summary>
		/// <param name="classifier"> The classifier to search for values. </param>
		/// <returns> The values of given classifier; </returns>
		public virtual java.util.HashSet getClassifierValues(System.String classifier)
		{
			return (java.util.HashSet) classifiers.get(classifier);
		}

		/// <summary>
		/// Initializes internal members.
		/// </summary>
		private void  initMembers()
		{
			classifiers = new java.util.HashMap();
			subscribed = false;
		}
	}
}
