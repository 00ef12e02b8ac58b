/*
 * Keeps a map of captured data types and tracks a one-letter state on each entry, so a capture
 * pass can report what changed. Before a pass every entry is expected to hold ' ', which
 * markAllDataTypesAsExistBefore sets. addAssetDataTypes then feeds collection types and UML
 * classes through the add methods, which mark entries already held with 'e' or 'u' and give new
 * entries 'a'; addPrimitiveType does the same for primitives keyed by their type string.
 * markDataTypesForDelete turns every entry still at ' ' into 'd',
 * getDataTypesMarkedForDeleteAndUpdate collects the uids of 'u' and 'd' entries, and
 * deleteAllAssetDataTypesMarkedForDelete drops the 'd' entries. buildGraph separately links
 * complex types to their attribute types using the same map.
 */
using System;
using com.selrorex.common.logging;
using com.selrorex.tools.uml;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using Collection = java.util.Collection;
using HashMap = java.util.HashMap;
using Iterator = java.util.Iterator;
using LinkedList = java.util.LinkedList;
using List = java.util.List;
using Map = java.util.Map;
using Serializable = java.io.Serializable;

namespace com.selrorex.tools.mapping
{
    /// <summary>The controller class handles the CRUD functionality of the UML
    /// objects encapsulated by the AssetDataTypes model.</summary>
    public class AssetDataTypeController : Serializable
	{
        public static string COPYRIGHT = "Copyright 2001-2005 Example Software, Inc."
            + " http://www.vendor.example";

		// member variables
		
		/// <summary>Map of asset data types</summary>
		public Map iv_AssetDataTypes;
		
		private static Logger logger = Logger.getLogger("com.selrorex.tools.mapping.AssetDataTypeController");

		private const long serialVersionUID = 5241592037599935063L;
		
		public AssetDataTypeController()
			: base()
		{
			// Starts empty; entries arrive only through the add methods or through
			// setAssetDataTypes.
			iv_AssetDataTypes = new HashMap();
		}
		
		/// <summary>
		/// Registers a collection type under its class name. A second call for the same name only
		/// touches the existing entry's state and never replaces it, even when the stored entry is
		/// not a CollectionType.
		/// </summary>
		public virtual void  addAssetCollectionType(IUMLClass assetDataType)
		{
			logger.entering("AssetDataTypeController", "addAssetCollectionType");
			logger.finer("Parms " +
				" assetDataType: "
				+ assetDataType);
			// Collection types are only added once per name; an existing one is marked as seen,
			// so a later capture never marks them updated.
			if (iv_AssetDataTypes.containsKey
				(assetDataType.getName()))
			{
				// The cast assumes every value in the map is a DataType.
				DataType existingType =
					(DataType) iv_AssetDataTypes.get(assetDataType.getName());
				// Only an entry not yet seen in this pass (' ') becomes 'e'; an entry already
				// marked 'a', 'u' or 'e' keeps its mark.
				if (existingType.getState() == ' ')
				{
					existingType.setState('e');
				}
				return ; //it is already in the list.
				}

			// The new CollectionType gets no state here, unlike the 'a' that addAssetDataType and
			// addPrimitiveType assign.
			DataType collectionType =
				new CollectionType(assetDataType, null, false);
			iv_AssetDataTypes.put(assetDataType.getName(),  // The key
				collectionType); // The added object. 
			
			logger.exiting("AssetDataTypeController", "addAssetCollectionType");
			return ;
		}
		
		
		/// <summary>
		/// Records one UML class captured in this pass. A stereotype of "interface", in any case,
		/// makes it an Interface; anything else, including no stereotype, makes it a
		/// ComplexDataType.
		/// </summary>
		public virtual void  addAssetDataType(IUMLClass assetDataType)
		{
			logger.entering("AssetDataTypeController", "addAssetDataType");
			logger.finer("Parms " +
				" assetDataType: "
				+ assetDataType);
			if (iv_AssetDataTypes.containsKey
				(assetDataType.getName()))
			{
				DataType dataType =
					(DataType) iv_AssetDataTypes.get(assetDataType.getName());
				// Any state other than ' ' means this name was already handled in this pass, so
				// the first capture of a name wins and later duplicates are ignored.
				if (dataType.getState() != ' ')
				{
					logger.finer("DataType has just been added " + dataType.getQualifiedName() + " State :" +
						dataType.getState());
					logger.exiting("AssetDataTypeController", "addAssetDataType");
					return ; //datatype has just been added.. do not process
					}
					
				// The candidate is built only so its runtime class can be compared with the stored
				// one; contents are not compared.
				DataType tempDataType = null;
				if (assetDataType.getStereoType() != null &&
					assetDataType.getStereoType().ToLower().Equals("interface"))
				{
					tempDataType = new Interface(assetDataType
						, false);
				}
				else
				{
					tempDataType = new ComplexDataType(assetDataType
						, false);
				}
				// Same class counts as unchanged. For example, a stored ComplexDataType captured
				// again without the interface stereotype becomes 'e' even if its attributes
				// differ, while one now stereotyped "interface" takes the else branch.
				if (tempDataType.GetType().Equals(dataType.GetType()))
				{
					dataType.setState('e');
					logger.finer("DataType already exists: " + dataType.getQualifiedName());
					logger.exiting("AssetDataTypeController", "addAssetDataType");
					return ;
				}
				else
				{
					// Both objects get 'u'. The old object is then replaced in the map, so
					// getDataTypesMarkedForDeleteAndUpdate reports only the new object's uid.
					dataType.setState('u');
					tempDataType.setState('u');
					iv_AssetDataTypes.put(assetDataType.getName(),
						tempDataType);
					logger.finer("DataType has  been updated " + dataType.getQualifiedName());
					logger.exiting("AssetDataTypeController", "addAssetDataType");
					return ;
				}
				
			}
			else
			{
				DataType newDataType = null;
				if (assetDataType.getStereoType() != null &&
					assetDataType.getStereoType().ToLower().Equals("interface"))
				{
					newDataType = new Interface(assetDataType
						, false);
				}
				else
				{
					newDataType = new ComplexDataType(assetDataType
						, false);
				}
				// 'a' keeps the new entry out of markDataTypesForDelete and out of the
				// delete/update report.
				newDataType.setState('a');
				iv_AssetDataTypes.put(assetDataType.getName(),
					newDataType);
				logger.finer("Add New datatype: " + newDataType.getQualifiedName());
				logger.exiting("AssetDataTypeController", "addAssetDataType");
				return ;
			}
		}
		
		
		/// <summary>
		/// Runs one capture pass: collection types, then classes, then delete marking. It returns
		/// the uids of entries marked for update or delete, but does not remove anything from the
		/// map.
		/// </summary>
		public virtual Collection addAssetDataTypes(Collection assetDataTypes, Collection assetCollectionDataTypes, bool assetModelChanged)
		{
			logger.entering("AssetDataTypeController", "addAssetDataTypes");
			logger.finer("Parms " +
				" assetDataTypes: "
				+ assetDataTypes
				+ " assetCollectionDataTypes: "
				+ assetCollectionDataTypes
				+ " assetModelChanged: "
				+ assetModelChanged);
			
			// Lets not be dumb and go through the whole process if asset model has not been changed
			if (!assetModelChanged)
			{
				// With no model change nothing is processed or marked, and the caller gets an
				// empty list rather than null.
				return new LinkedList();
			}
			
			// A null collection-type list is skipped, but assetDataTypes is dereferenced below and
			// must not be null.
			if (assetCollectionDataTypes != null)
			{
				Iterator iterator = assetCollectionDataTypes.iterator();
				IUMLClass collectionDataType = null;
				while (iterator.hasNext())
				{
					collectionDataType = (IUMLClass) iterator.next();
					addAssetCollectionType(collectionDataType);
				}
			}
			
			Iterator dataTypeIterator = assetDataTypes.iterator();
			IUMLClass dataType = null;
			while (dataTypeIterator.hasNext())
			{
				dataType = (IUMLClass) dataTypeIterator.next();
				addAssetDataType(dataType);
			}
			
			// Must run after all adds. Anything not seen in this pass still holds ' ' and becomes
			// 'd' here, so the uid list that follows covers both deleted and updated entries.
			markDataTypesForDelete();
			Collection result = getDataTypesMarkedForDeleteAndUpdate();
			logger.finer("Return Collection of DataTypes marked for delete and update " + result);
			logger.exiting("AssetDataTypeController", "addAssetDataTypes");
			return result;
		}
		
		
		public virtual void  deleteAllAssetDataTypesMarkedForDelete()
		{
			logger.entering("AssetDataTypeController", "deleteAllAssetDataTypesMarkedForDelete");
			Collection dataTypesCollection =
				iv_AssetDataTypes.values();
			Iterator iterator = dataTypesCollection.iterator();
			DataType dataType = null;
			while (iterator.hasNext())
			{
				dataType = (DataType) iterator.next();
				// Removing through the iterator of values() removes the entry from the backing
				// java.util map itself. Only 'd' entries go.
				if (dataType.getState() == 'd')
				{
					logger.finer("Deleting DataType :" + dataType.getQualifiedName() + " with state: " +
						dataType.getState());
					iterator.remove();
				}
			}
			logger.exiting("AssetDataTypeController", "deleteAllAssetDataTypesMarkedForDelete");
			return ;
		}
		
		
		public virtual DataType findAssetDataType(string qualifiedName)
		{
			// Returns null when the key is absent. Keys are class names for UML classes and type
			// strings for primitives.
			return (DataType) iv_AssetDataTypes.get(qualifiedName);
		}
		
		
		public virtual Map getAssetDataTypes()
		{
			// Returns the live map, not a copy, so changes made by the caller change this
			// controller.
			return iv_AssetDataTypes;
		}
		
		
		public virtual Collection getDataTypesMarkedForDeleteAndUpdate()
		{
			logger.entering("AssetDataTypeController", "getDataTypesMarkedForDeleteAndUpdate");
			Collection result = null;
			result = new LinkedList();
			Collection target =
				iv_AssetDataTypes.values();
			Iterator iterator = target.iterator();
			DataType currentUMLElement = null;
			while (iterator.hasNext())
			{
				currentUMLElement = (DataType) iterator.next();
				// 'a' and 'e' entries are not reported. Uids of updated and deleted entries share
				// one list, with no marker telling them apart.
				if (currentUMLElement.getState() == 'u' ||
					currentUMLElement.getState() == 'd')
				{
					logger.finer("found datatype marked for update or delete :" + currentUMLElement.getQualifiedName() + " Uid :" +
						currentUMLElement.getUid());
					result.add(currentUMLElement.getUid());
				}
			}
			logger.finer("Returns Uid : " + result);
			logger.exiting("AssetDataTypeController", "getDataTypesMarkedForDeleteAndUpdate");
			
			return result;
		}
		
		
		/// <summary>
		/// The uids come out in the map's iteration order; nothing here sorts them.
		/// </summary>
		public virtual String [] getOrderedAssetDataTypesToMap()
		{
			logger.entering("AssetDataTypeController", "getOrderedAssetDataTypesToMap");
			Collection target =
				iv_AssetDataTypes.values();
			// Allocated as string[] so that the final cast back to String[] succeeds.
			Object[] newResult = new string[target.size()];
			Iterator iterator = target.iterator();
			DataType currentUMLElement = null;
			int count = 0;
			while (iterator.hasNext())
			{
				currentUMLElement = (DataType) iterator.next();
				newResult[count++] = currentUMLElement.getUid();
			}
			logger.finer("uids of ordered Asset datatypes to map :" + newResult);
			logger.exiting("AssetDataTypeController", "getOrderedAssetDataTypesToMap");
			return (String [])newResult;
		}
		
		
		public virtual void  markAllDataTypesAsExistBefore()
		{
			Collection dataTypesCollection =
				iv_AssetDataTypes.values();
			Iterator iterator = dataTypesCollection.iterator();
			DataType dataType = null;
			while (iterator.hasNext())
			{
				dataType = (DataType) iterator.next();
				// Resets every entry to ' ', the not-yet-seen state that the add methods and
				// markDataTypesForDelete test for. Running this before a capture pass is what lets
				// unseen entries be marked 'd' afterwards.
				dataType.setState(' ');
			}
		}
		
		
		public virtual void  markDataTypesForDelete()
		{
			Collection dataTypesCollection =
				iv_AssetDataTypes.values();
			Iterator iterator = dataTypesCollection.iterator();
			DataType dataType = null;
			while (iterator.hasNext())
			{
				dataType = (DataType) iterator.next();
				// Only ' ' entries change; 'a', 'e' and 'u' entries stay as they are.
				if (dataType.getState() == ' ')
				{
					dataType.setState('d');
				}
			}
		}
		
		
		/// <summary>
		/// Clears the graph, then links each complex data type to the data types of its class's
		/// attributes in the model.
		/// </summary>
		public virtual void  buildGraph(com.selrorex.tools.uml.IUMLModel model)
		{
			// Clears old attribute links before addAttributes adds new ones.
			resetGraph();
			Iterator iterator = iv_AssetDataTypes.values().iterator();
			while (iterator.hasNext())
			{
				// Entries that are not a ComplexDataType, or a class derived from it, yield null
				// and are skipped.
				ComplexDataType complexDataType = iterator.next() as ComplexDataType;
				if (complexDataType != null)
				{
					// The model class is looked up by the data type's uid, and the whole data type
					// map is passed along with it.
					complexDataType.addAttributes(model.findClassWithID(complexDataType.getUid()), iv_AssetDataTypes);
				}
			}
		}
		
		public virtual void  resetGraph()
		{
			Collection dataTypesCollection =
				iv_AssetDataTypes.values();
			Iterator iterator = dataTypesCollection.iterator();
			while (iterator.hasNext())
			{
				DataType dataType = (DataType) iterator.next();
				// Compares the exact runtime type name, so objects of classes derived from
				// ComplexDataType are not cleared here, although buildGraph's 'as' does include
				// them.
				if (dataType.GetType().FullName.Equals("com.selrorex.tools.mapping.ComplexDataType"))
				{
					ComplexDataType complexDataType = (ComplexDataType) dataType;
					complexDataType.clearAllAttributes();
				}
			}
		}
		
		
		public virtual void  setAssetDataTypes(Map newAssetDataTypes)
		{
			// Only the reference is replaced; the given map is used as is, and every value in it
			// must be a DataType for the casts elsewhere.
			iv_AssetDataTypes = newAssetDataTypes;
		}
		
		
		public override String ToString()
		{
			Collection target =
				iv_AssetDataTypes.values();
			Iterator iterator = target.iterator();
			string result = "";
			while (iterator.hasNext())
			{
				DataType dataType = (DataType) iterator.next();
				// Produces one line per entry, using each DataType's own ToString.
				result += dataType.ToString() + "\n";
			}
			return result;
		}
		
		/// <summary> Called when a primitive data type from an data model is captured. If the data
		/// type already exits then the state of the dataType is updated to reflect the
		/// capture action
		/// </summary>
		public virtual void  addPrimitiveType(string asscLang, string uid, string type, string qualifiedName, bool icModelChanged)
		{
			logger.entering("AssetDataTypeController", "addPrimitiveType");
			logger.finer("Parms " +
				" asscLang: " + asscLang
				+ " uid: " + uid
				+ " type: " + type
				+ " qualifiedName: " + qualifiedName
				+ " icModelChanged: " + icModelChanged
				);
			
			// A null type is only logged; the method carries on and uses it as the map key.
			if (type == null)
			{
				logger.warning("Type cannot be null AssetDataTypeController.addPrimitiveType()");
			}
			
			DataType primitiveDataType = new PrimitiveDataType(asscLang, uid, type, qualifiedName, false);
			// Primitives are keyed by their type string, not by qualifiedName or uid, so a UML
			// class whose name equals a primitive's type string shares the same entry.
			if (iv_AssetDataTypes.containsKey(type))
			{
				DataType dataType = (DataType) iv_AssetDataTypes.get(type);
				// Same class counts as unchanged, and uid, qualified name and language are not
				// compared. There is no ' ' check here, so a second capture in the same pass turns
				// an 'a' entry into 'e'.
				if (dataType.GetType().Equals(primitiveDataType.GetType()))
				{
					dataType.setState('e');
					logger.finer("Primitive datatype already exists");
					logger.exiting("AssetDataTypeController", "addPrimitiveType");
					return ;
				}
				else
				{
					// A different class, such as a ComplexDataType stored under the same key, is
					// marked 'u' together with the new primitive, which then takes its place.
					dataType.setState('u');
					primitiveDataType.setState('u');
					iv_AssetDataTypes.remove(type);
					iv_AssetDataTypes.put(type, primitiveDataType);
					logger.finer("Primitive datatype updated");
					logger.exiting("AssetDataTypeController", "addPrimitiveType");
					return ;
				}
			}
			else
			{
				primitiveDataType.setState('a');
				iv_AssetDataTypes.put(type, primitiveDataType);
				logger.exiting("AssetDataTypeController", "addPrimitiveType");
				return ;
			}
		}
		
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			// The returned copy comes from base.MemberwiseClone, a shallow copy, so it shares
			// iv_AssetDataTypes with this controller.
			return base.MemberwiseClone();
			
		}
		
		
		
	}
	

	
}
