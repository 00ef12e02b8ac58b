using System;
using java.util;
		
namespace com.selrorex.logidex.plugins.utility
{
	
	/// <g:class xmlns:g="http://xml.gsfc.nasa.gov/doc/">
	/// <summary>
	/// Contains common routines used by Collections classes to provide JDK 1.1x support
	/// </summary>
	public class CollectionsUtil
	{
		private static System.String JAVA_VERSION = "java.version";
		/// <summary>
		/// Decided once when the class loads; only the exact version "1.1.8" takes the
		/// element-by-element paths.
		/// </summary>
		private static bool isJDK1_1 = java.lang.System.getProperty(JAVA_VERSION).Equals("1.1.8");
		
		/// <summary>
		/// Calls the Collections toArray method in a JDK 1.1x compatible manner
		/// </summary>
		/// <param name="collection">Collection to convert to an array
		/// </param>
		/// <param name="a">Reference array used to determine that type of array to be returned</param>
		/// <returns> An array containing the Collection contents, null if the collection is empty
		/// </returns>
		/// <version>1.00</version>
		/// <since>1.00</since>
		public static System.Object[] toArray(java.util.Collection collection, System.Object[] a)
		{
			// The reference array is used only for its element type here; its length is ignored
			// and a new array sized to the collection is always made, so an empty collection gives
			// an empty array.
			if (!isJDK1_1)
				return collection.toArray(a);
			//Create new array of the correct type
			
			a = (System.Object[]) System.Array.CreateInstance(a.GetType().GetElementType(), collection.size());

			//Fill the new array with the collection contents
			Iterator iterator = collection.iterator();
			int currentIndex = 0;
			while (iterator.hasNext())
			{
				a[currentIndex++] = iterator.next();
			}
			return a;
		}
		
		/// <summary>
		/// Calls the Collections addAll method in a JDK 1.1x compatible manner
		/// </summary>
		/// <param name="collection">Collection to have contents added to</param>
		/// <param name="collectionToAdd">Collection containing contents to add</param>
		/// <version>1.00</version>
		/// <since>1.00</since>
		public static void  addAll(java.util.Collection collection, java.util.Collection collectionToAdd)
		{
			if (!isJDK1_1)
			{
				collection.addAll(collectionToAdd);
			}
			else
			{
				//Add each element to the collection
				java.util.Iterator itr = collectionToAdd.iterator();
				while (itr.hasNext())
				{
					collection.add(itr.next());
				}
			}
		}

		/// <summary>
		/// Works the same as the Collection method but works for List objects as well.
		/// 
		/// @param list the list to remove
		/// @param obj the object to remove
		/// </summary>
		public static void  removeObject(java.util.AbstractList list, System.Object obj)
		{
			// A null object is ignored instead of being passed to the list.
			if (obj == null)
			{
				return ;
			}
			
			if (!isJDK1_1)
			{
				list.remove(obj);
			}
			else
			{
				// Removes by index so only the first equal element goes, and nothing happens when
				// the object is absent.
				int idx = list.indexOf(obj);
				if (idx != - 1)
				{
					list.remove(idx);
				}
			}
		}
		
		/// <summary>
		/// Calls the Map putAll method in a JDK 1.1x compatible manner
		/// </summary>
		/// <param name="map">Map to have the Map contents added to</param>
		/// <param name="mapToAdd">Map containing the contents to add</param>
		/// <version>1.00</version>
		/// <since>1.00</since>
		public static void  putAll(java.util.Map map, java.util.Map mapToAdd)
		{
			//Use native functionality if we are not in an 1.1x environment
			if (!isJDK1_1)
			{
				map.putAll(mapToAdd);
				return ;
			}
			//Add each element to the map
			java.util.Iterator itr = mapToAdd.keySet().iterator();
			// Copies key by key; keys already in the target are overwritten with the source's
			// values.
			while (itr.hasNext())
			{
				System.Object obj = itr.next();
				System.Object value_Renamed = mapToAdd.get(obj);
				map.put(obj, value_Renamed);
			}
		}
	}
}
