namespace com.selrorex.tools.mapping
{
	
	using Logger = com.selrorex.common.logging.Logger;
	using IUMLClass = com.selrorex.tools.uml.IUMLClass;
	using IUMLObject = com.selrorex.tools.uml.IUMLObject;
	
	/// <summary>
	/// Holds the IC data types keyed by name and tracks each one's change state across model
	/// reloads: ' ' normal, 'a' added, 'e' still existing, 'u' updated, 'd' delete.
	/// </summary>
	public class ICDataTypeController : System.Object, java.io.Serializable
	{
		/// <summary>Stores the Datatypes a Hashmap mapped by java type name</summary>
		[com.ms.vjsharp.cor.JavaFlags(4)]
		public java.util.Map iv_ICDataTypes;
		/// <summary>Serializable id</summary>
		private const long serialVersionUID = 6326330444444876134L;
		public ICDataTypeController()
		{
			iv_ICDataTypes = new java.util.HashMap();
		}
		
		/// <summary> Add a new IC Datatype from the java model - allocated to the
		/// complex or interface classes as appropriate.
		/// 
		/// Also checks if it already exists so as to retain any mapping state that
		/// has already been gained.
		/// 
		/// </summary>
		/// <param name="icDataType">the IC Datatype
		/// </param>
		public virtual void  addICDataType(IUMLClass icDataType)
		{
			// The log entries in this class carry the AssetFunctionController name.
			logger.entering("AssetFunctionController", "addICDataType"); //$NON-NLS-1$ //$NON-NLS-2$
			logger.finer("Parms  icDataType: " + //$NON-NLS-1$
				icDataType);
			
			//- make sure we only add it once
			if (iv_ICDataTypes.containsKey(((IUMLObject) icDataType).getName()))
			{
				DataType type = (DataType) iv_ICDataTypes.get(((IUMLObject) icDataType).getName());
				
				//- check if we can update the existing - to keep the mapping state of the datatype
				if (type.getState() != ' ')
				{
					logger.finer("icDataType already exists " + //$NON-NLS-1$
						type);
					logger.exiting("AssetFunctionController", "addICDataType"); //$NON-NLS-1$ //$NON-NLS-2$
					return ;
				}
				DataType newDataType = null;
				
				// Stereotype comparison ignores case; a null or any other stereotype gives a
				// ComplexDataType.
				if (((IUMLObject) icDataType).getStereoType() != null && ((IUMLObject) icDataType).getStereoType().ToLower().Equals("interface")) //$NON-NLS-1$
				{
					newDataType = new Interface(icDataType, true);
				}
				else
				{
					newDataType = new ComplexDataType(icDataType, true);
				}
				//- its the same type as the model so set the state as exists before, this allows the mapping to continue
				//- again to help preserve the mapping state.
				//- if its a different type (complex instead of an interface) so we need to update the datatype hashmap
				//- with the new datatype
				if (com.ms.vjsharp.lang.ObjectImpl.getClass(newDataType).Equals(com.ms.vjsharp.lang.ObjectImpl.getClass(type)))
				{
					type.setState('e');
					logger.exiting("AssetFunctionController", "addICDataType"); //$NON-NLS-1$ //$NON-NLS-2$
					return ;
				}
				// If the kind changed, both old and new objects are marked 'u'. Only the new one
				// stays in the map, so the old uid is never reported by
				// getDataTypesMarkedForDeleteAndUpdate.
				type.setState('u');
				newDataType.setState('u');
				iv_ICDataTypes.put(((IUMLObject) icDataType).getName(), newDataType);
				logger.finer("updated ICDataType " + //$NON-NLS-1$
					newDataType + " with key " //$NON-NLS-1$
					 + ((IUMLObject) icDataType).getName() + " from old datatype " //$NON-NLS-1$
					 + type);
				logger.exiting("AssetFunctionController", "addICDataType"); //$NON-NLS-1$ //$NON-NLS-2$
				return ;
			}
			// type is not previously known so add it to the model as an 'add' state type
			//create the new datatype
			DataType icDataTypeNew = null;
			
			if (((IUMLObject) icDataType).getStereoType() != null && ((IUMLObject) icDataType).getStereoType().ToLower().Equals("interface")) //$NON-NLS-1$
			{
				icDataTypeNew = new Interface(icDataType, true);
			}
			else
			{
				icDataTypeNew = new ComplexDataType(icDataType, true);
			}
			// A type not seen before is marked 'a' so that the later delete pass leaves it alone.
			icDataTypeNew.setState('a');
			iv_ICDataTypes.put(((IUMLObject) icDataType).getName(), icDataTypeNew);
			logger.finer("added Complex ICDataType " + //$NON-NLS-1$
				icDataTypeNew + " with key " //$NON-NLS-1$
				 + ((IUMLObject) icDataType).getName());
			logger.exiting("AssetFunctionController", "addICDataType"); //$NON-NLS-1$ //$NON-NLS-2$
		}
		
		/// <summary> Add ICDatatypes from the java model to this object if they do not yet
		/// exist.
		/// 
		/// New schemes processing the xml was too slow and caused timeouts when the
		/// IC / asset models did not match.  It was taking 15 seconds to process
		/// the ICDataTypes and only 3 seconds to do the asset datatypes.
		/// 
		/// So, the logic now is that we search for and mark all the elements
		/// currently held so that we can check the java module against them.
		/// Once we have done that, we collect them and hand back a list of objects
		/// and their uids so that the Front End look them up and hand back a
		/// MappingData entity object..
		/// 
		/// </summary>
		/// <param name="icDataTypes">Collection of IC Datatypes to add
		/// </param>
		/// <param name="icModelChanged">flag to say if the ICDatatype model has changed
		/// </param>
		public virtual java.util.Collection addICDataTypes(java.util.Collection icDataTypes, bool icModelChanged)
		{
			logger.entering("AssetFunctionController", "addICDataTypes"); //$NON-NLS-1$ //$NON-NLS-2$
			logger.finer("Parms  icDataTypes: " + //$NON-NLS-1$
				icDataTypes + " icModelChanged: " //$NON-NLS-1$
				 + icModelChanged);
			// When the model is unchanged, nothing is touched and an empty list is returned.
			if (!icModelChanged)
			{
				return new java.util.LinkedList();
			}
			java.util.Iterator it = icDataTypes.iterator();
			
			while (it.hasNext())
			{
				IUMLClass icDataType = (IUMLClass) it.next();
				addICDataType(icDataType);
			}
			
			//- check all the current IC datatypes and mark them as 'markedForDelete'
			markDataTypesForDelete();
			
			//- return a list of the IC datatypes that are marked for delete
			java.util.Collection deleteCollection = getDataTypesMarkedForDeleteAndUpdate();
			logger.finer(" return delete collection " + //$NON-NLS-1$
				deleteCollection);
			logger.exiting("AssetFunctionController", "addICDataTypes"); //$NON-NLS-1$ //$NON-NLS-2$
			return deleteCollection;
		}
		
		/// <summary> checks if there are any datatypes to be deleted and throws out of this class
		/// any that are flagged with a state 'd' for delete.
		/// 
		/// Should be called to clean up at the end of any publish so that all
		/// elements that are not required are thrown away and release memory
		/// </summary>
		public virtual void  deleteAllICDataTypesMarkedForDelete()
		{
			logger.entering("AssetFunctionController", "deleteAllICDataTypesMarkedForDelete"); //$NON-NLS-1$ //$NON-NLS-2$
			
			java.util.Collection dataTypes = iv_ICDataTypes.values();
			java.util.Iterator it = dataTypes.iterator();
			
			DataType element = null;
			while (it.hasNext())
			{
				element = (DataType) it.next();
				if (element.getState() == 'd')
				{
					// Removal goes through the values iterator, which also removes the key from
					// the map.
					it.remove();
				}
			}
			logger.exiting("AssetFunctionController", "deleteAllICDataTypesMarkedForDelete"); //$NON-NLS-1$ //$NON-NLS-2$
		}
		
		/// <summary> Finds the ICDatatype by the mapping key it is stored in the map as.
		/// 
		/// </summary>
		/// <param name="qualifiedName">key the ICDatatype is stored under
		/// </param>
		/// <returns> DataType
		/// </returns>
		public virtual DataType findICDataType(System.String qualifiedName)
		{
			return (DataType) iv_ICDataTypes.get(qualifiedName);
		}
		
		/// <summary> Marks all elements marked with 'u' or 'd' into a collection of uids
		/// that can be passed to the front end to look up corresponding object
		/// relational entity objects.
		/// 
		/// </summary>
		/// <returns> the collection of uids to do the lookup
		/// </returns>
		[com.ms.vjsharp.cor.JavaFlags(4)]
		public virtual java.util.Collection getDataTypesMarkedForDeleteAndUpdate()
		{
			java.util.Collection deleteObjects = new java.util.LinkedList();
			
			java.util.Collection dataTypes = iv_ICDataTypes.values();
			java.util.Iterator it = dataTypes.iterator();
			
			DataType element = null;
			while (it.hasNext())
			{
				element = (DataType) it.next();
				if ((element.getState() == 'u') || (element.getState() == 'd'))
				{
					// Assumes every stored DataType is also a CapturedUMLElement; any other type
					// fails the cast.
					deleteObjects.add(((CapturedUMLElement) element).getUid());
				}
			}
			return deleteObjects;
		}
		
		/// <summary> Retrieve the internal collection
		/// 
		/// </summary>
		/// <returns> Collection of ICDatatypes
		/// </returns>
		public virtual java.util.Map getICDataTypes()
		{
			return iv_ICDataTypes;
		}
		
		/// <summary> Mark all datatypes as exists before - this should be re-called
		/// after setting all the datatypes and removing stuff for deletion
		/// </summary>
		public virtual void  markAllDataTypesAsExistBefore()
		{
			java.util.Collection dataTypes = iv_ICDataTypes.values();
			java.util.Iterator it = dataTypes.iterator();
			
			DataType element = null;
			while (it.hasNext())
			{
				element = (DataType) it.next();
				// Resets every type, including 'a', 'e' and 'u', to ' ', so the next load starts
				// from a clean slate.
				element.setState(' ');
			}
		}
		
		/// <summary> marks any datatype flagged with state ' ' as state 'd' (for delete)
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(4)]
		public virtual void  markDataTypesForDelete()
		{
			java.util.Collection dataTypes = iv_ICDataTypes.values();
			java.util.Iterator it = dataTypes.iterator();
			
			DataType element = null;
			while (it.hasNext())
			{
				element = (DataType) it.next();
				if (element.getState() == ' ')
				{
					element.setState('d');
				}
			}
		}
		
		/// <summary> IC Datatype is a complex datatype have have attributes so we need to
		/// clear them before attaching
		/// </summary>
		/// <summary>
		/// Clears the graph, then links each complex data type to the data types of its class's
		/// attributes in the model.
		/// </summary>
		public virtual void  buildGraph(com.selrorex.tools.uml.IUMLModel model)
		{
			resetGraph();
			java.util.Iterator iterator = iv_ICDataTypes.values().iterator();
			while (iterator.hasNext())
			{
				ComplexDataType complexDataType = iterator.next() as ComplexDataType;
				if (complexDataType != null)
				{
					complexDataType.addAttributes(model.findClassWithID(complexDataType.getUid()), iv_ICDataTypes);
				}
			}
		}
		
		public virtual void  resetGraph()
		{
			java.util.Collection dataTypes = iv_ICDataTypes.values();
			java.util.Iterator it = dataTypes.iterator();
			
			while (it.hasNext())
			{
				DataType dataType = (DataType) it.next();
				// Compared by exact class name, so subclasses of ComplexDataType keep their
				// attributes.
				if (com.ms.vjsharp.lang.ObjectImpl.getClass(dataType).getName().Equals("com.selrorex.tools.mapping.ComplexDataType")) //$NON-NLS-1$
				{
					ComplexDataType complexICDataType = (ComplexDataType) dataType;
					complexICDataType.clearAllAttributes();
				}
			}
		}
		
		//================================================
		//  ToString /equals
		//================================================
		
		/// <summary> Set the Collection of ICDatatypes
		/// 
		/// </summary>
		/// <param name="newICDataTypes">HashMap of ICDatatypes
		/// </param>
		public virtual void  setICDataTypes(java.util.Map newICDataTypes)
		{
			iv_ICDataTypes = newICDataTypes;
		}
		
		/// <summary> Retrieve a string representation of the ICDataTypes
		/// 
		/// Used for debugging
		/// </summary>
		public  override System.String ToString()
		{
			java.util.Collection dataTypes = iv_ICDataTypes.values();
			java.util.Iterator it = dataTypes.iterator();
			
			System.String returnValue = "";
			while (it.hasNext())
			{
				DataType element = (DataType) it.next();
				returnValue = returnValue + element.ToString() + "\n"; //$NON-NLS-1$
			}
			return returnValue;
		}
		
		/// <summary> create a primitive type from XML
		/// 
		/// </summary>
		/// <param name="asscLang">
		/// </param>
		/// <param name="uid">
		/// </param>
		/// <param name="type">
		/// </param>
		/// <param name="qualifiedName">
		/// </param>
		/// <param name="icModelChanged">
		/// </param>
		public virtual void  addPrimitiveType(System.String asscLang, System.String uid, System.String type, System.String qualifiedName, bool icModelChanged)
		{
			logger.entering("AssetFunctionController", "addPrimitiveType"); //$NON-NLS-1$ //$NON-NLS-2$
			logger.finer("Parms  asscLang: " + //$NON-NLS-1$
				asscLang + " uid: " //$NON-NLS-1$
				 + uid + " type: " //$NON-NLS-1$
				 + type + " qualifiedName: " //$NON-NLS-1$
				 + qualifiedName + " icModelChanged: " //$NON-NLS-1$
				 + icModelChanged);
			
			PrimitiveDataType primitiveIC = new PrimitiveDataType(asscLang, uid, type, qualifiedName, true);
			// Primitives are keyed by type, not by qualifiedName as other types are, and there is
			// no guard against a second sighting in the same load.
			if (iv_ICDataTypes.containsKey(type))
			{
				DataType old = (DataType) iv_ICDataTypes.get(type);
				if (com.ms.vjsharp.lang.ObjectImpl.getClass(old).Equals(com.ms.vjsharp.lang.ObjectImpl.getClass(primitiveIC)))
				{
					old.setState('e');
					logger.exiting("AssetFunctionController", "addPrimitiveType"); //$NON-NLS-1$ //$NON-NLS-2$
					return ;
				}
				old.setState('u');
				((DataType) primitiveIC).setState('u');
				// The remove before put gives the same result as a plain put; the old object ends
				// up marked 'u' but is no longer in the map.
				iv_ICDataTypes.remove(type);
				iv_ICDataTypes.put(type, primitiveIC);
				logger.finer("updated ICDatatype " + //$NON-NLS-1$
					old + " with primary datatype " + //$NON-NLS-1$
					primitiveIC + " with key " //$NON-NLS-1$
					 + type);
				logger.exiting("AssetFunctionController", "addPrimitiveType"); //$NON-NLS-1$ //$NON-NLS-2$
				return ;
			}
			((DataType) primitiveIC).setState('a');
			iv_ICDataTypes.put(type, primitiveIC);
			logger.finer("added primary datatype " + //$NON-NLS-1$
				primitiveIC + " with key " //$NON-NLS-1$
				 + type);
			logger.exiting("AssetFunctionController", "addPrimitiveType"); //$NON-NLS-1$ //$NON-NLS-2$
		}
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(32772)]
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		/// <summary>Copyright notice</summary>
		public static System.String COPYRIGHT = com.selrorex.common.Copyright.one;
		
		private static Logger logger = Logger.getLogger("com.selrorex.tools.mapping.ICDataTypeController");
	}
}
