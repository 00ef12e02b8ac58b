/*
 * Keeps two UML models, the DRM model and the asset model, and coordinates the controllers that
 * turn their classes and operations into mapping data. Callers push data types, functions and
 * primitive types in through the add methods. Each add method records the UML objects on the
 * engine, then forwards them to the matching controller together with that side's changed flag:
 * the asset flag for asset input and the DRM flag for IC input. Candidate lookups and automapping
 * build a fresh RuleContext over the engine on each call. The rules stream is opened lazily,
 * cached, and reused until closeRulesStream is called.
 */
using System;

namespace com.selrorex.tools.mapping
{
	using System;
	using System.IO;
	using System.Resources;
	using System.Windows.Forms;
	using com.selrorex.automation.asset;
	using com.selrorex.common;
	using com.selrorex.common.logging;
	using com.selrorex.tools.uml;

	/// the main entry point for the usage of the mapping engine.
	/// all other operations are subordinated to this class

	public class MappingEngine : java.io.Serializable
	{
		/// <summary>
		/// Static, so every engine instance writes to the same named logger.
		/// </summary>
		private static Logger       logger = Logger.getLogger("com.selrorex.tools.mapping.MappingEngine");
		public string               ilrfileName;
		/// <summary>
		/// Cached rules stream. getRulesStream opens it on first use, and closeRulesStream resets
		/// it to null so the next get opens it again.
		/// </summary>
		private java.io.InputStream iv_rulesStream;

		#region Declare

		/// <summary>
		/// Starts true in the constructor. It is passed to the IC controllers on every IC add call,
		/// and submitICFunctions returns an empty list while it is false.
		/// </summary>
		[System.NonSerialized] public bool iv_DRMModelChanged;

		/// <summary>
		/// Starts true in the constructor and is passed to the asset controllers on every asset add
		/// call.
		/// </summary>
		[System.NonSerialized] public bool iv_AssetModelChanged;

		/// <summary>
		/// The DRM model that IC primitive classes are looked up in by unique id. It is marked
		/// NonSerialized, unlike the names and controllers.
		/// </summary>
		[System.NonSerialized] public com.selrorex.tools.uml.IUMLModel iv_DRMModel;

		/// <summary>
		/// The asset model that asset primitive classes are looked up in by unique id, and from
		/// which getOrderedAssetDataTypesToMap builds the asset graph.
		/// </summary>
		[System.NonSerialized] public com.selrorex.tools.uml.IUMLModel iv_AssetModel;

		/// <summary>
		/// Read by getRulesStream for the "ilrfile" path, so it must be non-null before that call.
		/// </summary>
		[System.NonSerialized] public java.util.Properties iv_Properties;

		/// <summary>
		/// Single-character change codes. No method in this class reads them.
		/// </summary>
		public const char   ADD = 'a';

		public const char DELETE = 'd';

		public const char   EXIST = 'e';

		public const char   UPDATE = 'u';

		public const char EXISTBEFORE = ' ';

		/// <summary>
		/// Replaced wholesale by refreshAliases. It is never merged.
		/// </summary>
		public java.util.Collection iv_Aliases;

		public string iv_DRMName;

		public string iv_DRMLibraryName;

		public string iv_Location;

		public AssetDataTypeController iv_AssetDataTypeController;

		public AssetFunctionController iv_AssetFunctionController;

		public DataTypeMappingInfoController iv_DataTypeMappingInfoController;

		public FunctionMappingInfoController iv_FunctionMappingInfoController;

		public ICDataTypeController iv_ICDataTypeController;

		public ICFunctionController iv_ICFunctionController;

		/// <summary>
		/// These start null but the constructor sets each to an empty HashSet. The add methods may
		/// later replace them with the caller's own collection, and once that happens, later
		/// appends go into the caller's collection.
		/// </summary>
		[System.NonSerialized] public java.util.Collection iv_AssetUMLClasses    = null;
		[System.NonSerialized] public java.util.Collection iv_AssetUMLOperations = null;
		[System.NonSerialized] public java.util.Collection iv_ICUMLClasses    = null;
		[System.NonSerialized] public java.util.Collection iv_ICUMLOperations = null;

		[System.NonSerialized] public java.util.Collection iv_AssetUMLPrimitiveClasses = null;
		[System.NonSerialized] public java.util.Collection iv_ICUMLPrimitiveClasses = null;

		private static System.String rulesFileName = null;
		private const long serialVersionUID = 2940311157911148857L;
		public static System.String COPYRIGHT = 
			"Copyright \u00a9 2002, Example Software, Inc.  All Rights Reserved.";
			#endregion

			//constructor
		/// Constructor for the MappingEngine object
		public MappingEngine(
			com.selrorex.tools.uml.IUMLModel drmModel, 
			com.selrorex.tools.uml.IUMLModel assetModel, 
			java.util.Collection aliases,
			System.String drmName, java.util.Properties newProperties)
		{
			// Logs the entry and all parameters before any field is set.
			logger.entering("MappingEngine", 
				"MappingEngine(IUMLModel drmModel, IUMLModel assetModel, Collection aliases, String drmName, java.util.Properties newProperties)");
			logger.finer("Parms  drmModel: " + drmModel + " assetModel: " + assetModel + " aliases: " +
				aliases + " drmName: " + drmName +
				" newProperties: " + newProperties);
			
			// The models are stored before the controllers are built. The function and
			// mapping-info controllers receive this engine, while the two data type controllers
			// are built without it.
			iv_DRMModel  = drmModel;
			iv_AssetModel  = assetModel;
			iv_AssetFunctionController  = new AssetFunctionController (this);
			iv_ICFunctionController  = new ICFunctionController (this);            
			iv_AssetDataTypeController  = new AssetDataTypeController ();
			iv_ICDataTypeController = new ICDataTypeController ();
			iv_FunctionMappingInfoController = new FunctionMappingInfoController (this);
			iv_DataTypeMappingInfoController = new DataTypeMappingInfoController(this);

			// Both flags start true, so the first add calls on each side pass true to their
			// controllers.
			iv_AssetModelChanged  = true;
			iv_DRMModelChanged  = true;
			iv_Aliases = aliases;
			// Only stores the reference. The properties are not read until getRulesStream.
			setProperties (newProperties);
			iv_DRMName = drmName;
			// Empty sets here mean the getters return non-null before any add call.
			iv_AssetUMLPrimitiveClasses = new java.util.HashSet();
			iv_AssetUMLClasses = new java.util.HashSet();
			iv_AssetUMLOperations = new java.util.HashSet();
			iv_ICUMLClasses = new java.util.HashSet();
			iv_ICUMLOperations = new java.util.HashSet();
			iv_ICUMLPrimitiveClasses = new java.util.HashSet();
			logger.exiting("MappingEngine",
				"MappingEngine(IUMLModel drmModel, IUMLModel assetModel, Collection aliases, String drmName, java.util.Properties newProperties)");
		}



		/// method: addAssetDataTypes
		/// @return Collection
		/// @param assetCollectionDataTypes
		/// @param assetDataTypes
		public virtual java.util.Collection addAssetDataTypes(
			java.util.Collection assetDataTypes,
			java.util.Collection assetCollectionDataTypes)
		{
			logger.entering("MappingEngine","addAssetDataTypes");
			logger.finer("Parms  assetDataTypes: " + assetDataTypes + " assetCollectionDataTypes: " +  assetCollectionDataTypes);
			
			// Chooses which collection is kept. If assetDataTypes is non-null it is kept.
			// Otherwise the collection types are kept. If both are null, the previous value stays.
			if(assetDataTypes != null)
				iv_AssetUMLClasses = assetDataTypes;
			else if(assetCollectionDataTypes != null)
				iv_AssetUMLClasses = assetCollectionDataTypes;
			
			// When both are given, the collection types are appended into assetDataTypes itself.
			// For example, {A,B} plus {C} leaves the engine holding {A,B,C}.
			if(assetCollectionDataTypes !=  null && assetDataTypes != null)
			{
				iv_AssetUMLClasses.addAll(assetCollectionDataTypes);
			}    
						
			// Because of the assignment and addAll above, assetDataTypes passed here already
			// contains the collection types when both arguments were non-null.
			java.util.Collection deletedOrUpdated 
				= iv_AssetDataTypeController.addAssetDataTypes(
				assetDataTypes,
				assetCollectionDataTypes,
				iv_AssetModelChanged);
			logger.finer("Return:: uids that were deleted or updated " + deletedOrUpdated);
			logger.exiting("MappingEngine", "addAssetDataTypes");
			return deletedOrUpdated;
		}


		/// method: addAssetFunctions
		/// @return Collection
		/// @param assetFunctions
		public virtual java.util.Collection addAssetFunctions(
			java.util.Collection assetFunctions)
		{
			logger.entering("MappingEngine","addAssetFunctions");
			logger.finer("Parms  assetFunctions: " + assetFunctions);
			
			// Replaces the held operations outright, unlike addICFunctions, which appends.
			iv_AssetUMLOperations = assetFunctions;

			java.util.Collection deletedOrUpdated 
        = iv_AssetFunctionController.addAssetFunctions(
            assetFunctions,
            iv_AssetModelChanged);
			logger.finer("Return:: uids that were deleted or updated " + deletedOrUpdated);
			logger.exiting("MappingEngine", "addAssetFunctions");
			return deletedOrUpdated;
			}


		/// method: addAssetPrimitiveType
		/// @param qualifiedName
		/// @param type
		/// @param uid
		/// @param assocLang
		public virtual void addAssetPrimitiveType(
			System.String asscLang,
			System.String uid,
			System.String type,
			System.String qualifiedName)
		{
			logger.entering("MappingEngine", "addAssetPrimitiveType");
			logger.finer ("Parms  asscLang: " + asscLang + " uid: " + uid +
				" type: " + type + " qualifiedName: " + qualifiedName );
			
			// The controller is told about the primitive type first. If the uid is not found in
			// the model below, the type stays registered but is left out of the UML set.
			iv_AssetDataTypeController.addPrimitiveType(asscLang, uid, type,
				qualifiedName, iv_AssetModelChanged);
			//Add the fundamental class to the returned collection
			IUMLClass c = null;
			try
			{
				// findClassWithID signals a missing uid with UniqueIdNotFound, which ends the
				// method early after logging warnings.
				c= iv_AssetModel.findClassWithID(uid);
				
			}
			catch (UniqueIdNotFound uidEx)
			{
				logger.warning("Couldn't find the fundamental class in the model " + qualifiedName);
				logger.warning ("Returned Primitive type uml collection might not have this class" +
					qualifiedName);
				logger.exiting("MappingEngine", "addAssetPrimitiveType");
				return;
			}
			// Re-creates the set if the field has become null, so the add below cannot fail on a
			// null field.
			if (iv_AssetUMLPrimitiveClasses == null)
			{
				iv_AssetUMLPrimitiveClasses = new java.util.HashSet();
			}
			iv_AssetUMLPrimitiveClasses.add(c);
			logger.exiting("MappingEngine", "addAssetPrimitiveType");
			return;
		}


		/// method: addAssetPrimitiveTypes
		/// @param umlPrimitiveClasses
		/// @param associatedLang
		public virtual void addAssetPrimitiveTypes(
			System.String associatedLang, // lang must be sent from front-end
			java.util.Collection umlPrimitiveClasses)
		{
			logger.entering("MappingEngine", "addAssetPrimitiveTypes");
			logger.finer ("Parms  associatedLang: " + associatedLang +
				" umlPrimitiveClasses: " + umlPrimitiveClasses );

			// Appends into the existing set, or adopts the caller's collection as the held set
			// when the field is null.
			if (iv_AssetUMLPrimitiveClasses != null)
				iv_AssetUMLPrimitiveClasses.addAll(umlPrimitiveClasses);
			else
				iv_AssetUMLPrimitiveClasses = umlPrimitiveClasses;
			
			// Every element must be an IUMLClass or the cast fails. The class name is passed as
			// the type argument, and the unique id and qualified name are passed unchanged.
			java.util.Iterator it = umlPrimitiveClasses.iterator();
			while(it.hasNext())
			{
				IUMLClass assetClass = (IUMLClass)it.next();
				iv_AssetDataTypeController.addPrimitiveType (associatedLang,
					assetClass.getUniqueID(),
					assetClass.getName(),
					assetClass.getQualifiedName(),
					iv_AssetModelChanged);
			}
			logger.exiting("MappingEngine", "addAssetPrimitiveTypes");
			
			return;
		}


		/// method: addICDataTypes
		/// @return Collection
		/// @param icDataTypes
		public virtual java.util.Collection addICDataTypes(java.util.Collection icDataTypes)
		{
			logger.entering("MappingEngine", "addICDataTypes");
			logger.finer("Parms  icDataTypes: " + icDataTypes);
			// IC data types replace the held collection and are checked against the DRM changed
			// flag, not the asset flag.
			iv_ICUMLClasses = icDataTypes;
			
			java.util.Collection deletedOrUpdated 
				= iv_ICDataTypeController.addICDataTypes(icDataTypes, iv_DRMModelChanged);
			logger.finer("Return:: uids that were deleted or updated " + deletedOrUpdated);
			logger.exiting("MappingEngine", "addICDataTypes");
			return deletedOrUpdated;
		}


		/// method: addICPrimitiveType
		/// @param qualifiedName
		/// @param type
		/// @param uid
		/// @param asscLang
		public virtual void addICPrimitiveType(
			System.String asscLang,
			System.String uid,
			System.String type,
			System.String qualifiedName)
		{
			logger.entering("MappingEngine", "addICPrimitiveType");
			logger.finer ("Parms  asscLang: " + asscLang +
				" uid: " + uid +
				" type: " + type +
				" qualifiedName: " + qualifiedName );

			// Mirrors addAssetPrimitiveType, but uses the DRM model and flag and logs a missing
			// uid at fine level instead of as a warning.
			iv_ICDataTypeController.addPrimitiveType(asscLang, uid, type,
				qualifiedName, iv_DRMModelChanged);
			//Add the Primitive class to the returned collection
			IUMLClass c = null;
			try
			{
				c= iv_DRMModel.findClassWithID(uid);
				
			}
			catch (UniqueIdNotFound uidEx)
			{
				logger.fine("Couldn't find the fundamental class \"" + qualifiedName + "\" in the model " );
				logger.exiting("", "addICPrimitiveType");
				return;
			}
			// Same null guard as on the asset side, so the add cannot fail on a null field.
			if (iv_ICUMLPrimitiveClasses == null)
			{
				iv_ICUMLPrimitiveClasses = new java.util.HashSet();
			}
			iv_ICUMLPrimitiveClasses.add(c);
			logger.exiting("MappingEngine", "addICPrimitiveType");
			return;
		}


		/// method: addICPrimitiveTypes
		/// @param umlPrimitiveClasses
		/// @param associatedLang
		public virtual void addICPrimitiveTypes(
			System.String associatedLang, // lang must be sent from front-end
			java.util.Collection umlPrimitiveClasses)
		{
			logger.entering("MappingEngine", "addICPrimitiveTypes");
			logger.finer ("Parms  associatedLang: " + associatedLang +
				" umlPrimitiveClasses: " + umlPrimitiveClasses );

			// Appends into the existing set, or adopts the caller's collection when the field is
			// null.
			if (iv_ICUMLPrimitiveClasses != null)
				iv_ICUMLPrimitiveClasses.addAll(umlPrimitiveClasses);
			else
				iv_ICUMLPrimitiveClasses = umlPrimitiveClasses;
			
			// Each element must be an IUMLClass, and its name, unique id and qualified name feed
			// the IC controller.
			java.util.Iterator it = umlPrimitiveClasses.iterator();
			while(it.hasNext())
			{
				IUMLClass icClass = (IUMLClass)it.next();
				iv_ICDataTypeController.addPrimitiveType (associatedLang,
					icClass.getUniqueID(),
					icClass.getName(),
					icClass.getQualifiedName(),
					iv_DRMModelChanged);
			}
			logger.exiting("MappingEngine", "addICPrimitiveTypes");
			
			return;
		}


		/// method: getAliases
		/// @return Collection
		public virtual java.util.Collection getAliases()
		{
			return iv_Aliases;
		}


		/// method: getRulesStream
		/// @return InputStream
        /// @throws LLException if file doesn't exist.
		public virtual java.io.InputStream getRulesStream()
		{
			// Only looks for a source when no stream is cached. Repeated calls return the same
			// stream object, at whatever position earlier readers left it.
			if (iv_rulesStream == null)
			{
				// The "ilrfile" property is tried first and used only when it names an existing
				// file.
				System.String ilrFilePath = iv_Properties.getProperty("ilrfile");
				if (ilrFilePath != null) {
					java.io.File file = new java.io.File(ilrFilePath);
					if (file.exists())
					{
						try
						{
							// A FileNotFoundException is swallowed, leaving the stream null so the
							// resource lookup below still runs.
							iv_rulesStream = new java.io.FileInputStream(file);
						}
						catch (java.io.FileNotFoundException fnfe)
						{
							// Probably worth logging, but not worth "throwing".
						}
					}
				}
				// Falls back to a class loader resource named by rulesFileName when the property
				// gave no stream.
				if (iv_rulesStream == null)
				{
					java.net.URL     rulesFileURL  = com.ms.vjsharp.lang.ObjectImpl.getClass(this).getClassLoader().getResource(rulesFileName);
					if (rulesFileURL != null)
					{
						try
						{
							// An IOException while opening the resource is swallowed, leaving the
							// stream null for the check below.
							iv_rulesStream = rulesFileURL.openStream();
						}
						catch (java.io.IOException ioe)
						{
							// Probably worth logging, but not worth "throwing".
						}
					}
				}
			}
			// Reached with null only when neither source produced a stream, and then the caller
			// gets an LLException.
			if (iv_rulesStream == null) {
				throw new LLException ("Mapping Engine Rules file could not be found");
			}
			return iv_rulesStream;
		}


		/// method: closeRulesStream
		public virtual void closeRulesStream()
		{
			// Does nothing when no stream is open, so calling it twice is harmless.
			if (iv_rulesStream != null)
			{
				try
				{
					// The field is cleared only after a successful close. If close throws, the old
					// stream stays cached and an LLException is raised.
					iv_rulesStream.close();
					iv_rulesStream = null;
				}
				catch (java.io.IOException ioe)
				{
					throw new LLException ("RulesStream could not be closed");
				}
			}
		}


		/// method: getAssetDataTypeController
		/// @return AssetDataTypeController
		public virtual AssetDataTypeController getAssetDataTypeController()
		{
			return iv_AssetDataTypeController;
		}


		/// method: getAssetDataTypes
		/// @return Collection
		public virtual java.util.Collection getAssetDataTypes()
		{
			// Returns the collection last chosen by addAssetDataTypes, which may be the caller's
			// own collection.
			return iv_AssetUMLClasses;
		}


		/// method: getAssetFunctionController
		/// @return AssetFunctionController
		public virtual AssetFunctionController getAssetFunctionController()
		{
			return iv_AssetFunctionController;
		}


		/// method: getAssetFunctions
		/// @return Collection
		public virtual java.util.Collection getAssetFunctions()
		{
			// Returns what addAssetFunctions last stored. autoMapFunctions does not use it and
			// reads the controller instead.
			return iv_AssetUMLOperations;
		}
		

		/// If the functions that come from the model use the LibraryName as their package 
		/// prefix they will have to be changed for publishing (automation library macro expects FT_Errors.Logr.Func)
		/// This method goes through the functions that will be sent for publishing and sets their package attribute
		/// as their library name
		/// @return Collection (Functions for publishing)
		public virtual java.util.Collection getAssetFunctionsForPublish ()
		{
			return iv_AssetFunctionController.getAssetFunctionsForPublish ();
		}


		/// method: generateAlterateFunctionNames
		/// @param function
		public virtual void generateAlterateFunctionNames ( com.selrorex.automation.asset.Function function)
		{
			iv_AssetFunctionController.generateAlterateFunctionNames (function);
		}


		/// method: getFunctionsArtifact
		/// @return FunctionsData
		public virtual FunctionsData getFunctionsArtifact()
		{
			return iv_AssetFunctionController.getFunctionsArtifact();
		}


		/// method: addToMappingsArtifact
		/// @param mappingsArtifact
		public virtual void addToMappingsArtifact (MappingsData mappingsArtifact)
		{
			
			// Forwards to the function mapping-info controller only. Data type mapping infos are
			// not added here.
			iv_FunctionMappingInfoController.addToMappingsArtifact (mappingsArtifact);
		}


		/// method: getAssetModel
		/// @return IModel
		public virtual com.selrorex.tools.uml.IUMLModel getAssetModel()
		{
			return iv_AssetModel;
		}


		/// method: getAssetPrimitiveTypeUMLClassCollection
		/// @return Collection
		public virtual java.util.Collection getAssetPrimitiveTypeUMLClassCollection ()
		{
			return iv_AssetUMLPrimitiveClasses;
		}


		/// method: getCandidateICDataTypes
		/// @return Collection
		/// @param assetDataType
		public virtual java.util.Vector getCandidateICDataTypes(IUMLClass assetDataType)
		{
			logger.entering("MappingEngine",
				"getCandidateICDataTypes");
			logger.finer("Parms  assetDataType: " + assetDataType);
			
			// A new RuleContext is built per call over this engine, so it sees the engine's
			// current state.
			RuleContext ruleContext = new RuleContext(this);
			// The asset data type is looked up by its simple name, whereas getCandidateICFunctions
			// looks functions up by qualified name.
			DataType assetDataTypeObject = iv_AssetDataTypeController.findAssetDataType(assetDataType.getName());
			java.util.Vector candidateICDataTypes = ruleContext.getCandidateICDataTypes(assetDataTypeObject);
			logger.finer("Return" + candidateICDataTypes);
			logger.exiting("MappingEngine", "getCandidateICDataTypes");
			return candidateICDataTypes;
			}


		/// method: getCandidateICFunctions
		/// @return Collection
		/// @param icOperations
		/// @param assetFunction
		public virtual java.util.Vector getCandidateICFunctions(
			IUMLOperation assetFunction, java.util.Collection icOperations)
		{
			logger.entering("MappingEngine", "getCandidateICFunctions");
			logger.finer("Parms AssetFunction :" + "ICOperations :" + icOperations);

			RuleContext ruleContext = new RuleContext(this);
			// Looks up the asset function by qualified name, then casts the rule context's result
			// to Vector.
			AssetFunction assetFunctionObject = iv_AssetFunctionController.findAssetFunction(
				assetFunction.getQualifiedName());
			java.util.Vector candidateICFunctions = 
				(java.util.Vector)
				ruleContext.getCandidateICFunctions(assetFunctionObject, icOperations);
			logger.finer("Return" + candidateICFunctions);
			logger.exiting("MappingEngine", "getCandidateICFunctions");
			return candidateICFunctions;
			}


		/// method: getDataTypeMappingInfoController
		/// @return IMappingInfoController
		public virtual IMappingInfoController getDataTypeMappingInfoController()
		{
			return iv_DataTypeMappingInfoController;
		}


		/// method: getDRM
		/// @return IModel
		public virtual com.selrorex.tools.uml.IUMLModel getDRM()
		{
			return iv_DRMModel;
		}

		/// method: getDRMLibraryName
		/// @return String
		public virtual System.String getDRMLibraryName()
		{
			return iv_DRMLibraryName;
		}


		/// method: getDRMName
		/// @return String
		public virtual System.String getDRMName()
		{
			return iv_DRMName;
		}


		/// method: getFunctionMappingInfoController
		/// @return IMappingInfoController
		public virtual IMappingInfoController getFunctionMappingInfoController()
		{
			return iv_FunctionMappingInfoController;
		}


		/// method: getICDataTypeController
		/// @return ICDataTypeController
		public virtual ICDataTypeController getICDataTypeController()
		{
			return iv_ICDataTypeController;
		}


		/// method: getICDataTypes
		/// @return Collection
		public virtual java.util.Collection getICDataTypes()
		{
			return iv_ICUMLClasses;
		}



		/// method: getICFunctionController
		/// @return ICFunctionController
		public virtual ICFunctionController getICFunctionController()
		{
			return iv_ICFunctionController;
		}


		/// method: getICFunctions
		/// @return Collection
		public virtual java.util.Collection getICFunctions()
		{
			return iv_ICUMLOperations;
		}


		/// method: getICPrimitiveTypeUMLClassCollection
		/// @return Collection
		public virtual java.util.Collection getICPrimitiveTypeUMLClassCollection ()
		{
			return iv_ICUMLPrimitiveClasses;
		}

		/// method: getLocation
		/// @return String
		public virtual System.String getLocation()
		{
			return iv_Location;
		}


		/// method: getOrderedAssetDataTypesToMap
		/// @return String[]
		public virtual System.String[] getOrderedAssetDataTypesToMap()
		{
			logger.entering("MappingEngine", "getOrderedAssetDataTypesToMap");
			// Both graphs are rebuilt from the current models on every call, before the order is
			// asked for, so the result reflects the latest model contents.
			iv_AssetDataTypeController.buildGraph(iv_AssetModel);
			iv_ICDataTypeController.buildGraph(iv_DRMModel);
			logger.finer("**********Assets************");
			logger.finer(iv_AssetDataTypeController.ToString());
			logger.finer("**********ICS************");
			logger.finer(iv_ICDataTypeController.ToString());
			
			// The ordering comes from the asset data type controller, using the graphs just built
			// above.
			System.String [] orderedAssetDataTypesToMap = iv_AssetDataTypeController.getOrderedAssetDataTypesToMap();
			logger.finer("OrderdAssetDataTypesToMap" + orderedAssetDataTypesToMap);
			logger.exiting("MappingEngine", "getOrderedAssetDataTypesToMap");
			return orderedAssetDataTypesToMap;
		}


		/// method: getProperties
		/// @return Properties
		public virtual java.util.Properties getProperties()
		{
			return iv_Properties;
		}


		/// method: isAssetModelChanged
		/// @return boolean
		public virtual bool isAssetModelChanged()
		{
			// Reports the flag that the asset add methods pass on.
			return this.iv_AssetModelChanged;
		}


		/// method: isDRMModelChanged
		/// @return boolean
		public virtual bool isDRMModelChanged()
		{
			return iv_DRMModelChanged;
		}


		/// method: refreshAliases
		/// @param aliases
		public virtual void refreshAliases(java.util.Collection aliases)
		{
			logger.entering("MappingEngine", "refreshAliases");
			logger.finer("Parms  aliases: " + aliases);
			// Replaces the alias collection outright, so earlier aliases are dropped.
			iv_Aliases = aliases;
			logger.exiting("MappingEngine", "refreshAliases");
		}


		/// method: removeAssetDataTypes
		/// @param assetDataTypes
		/// @param assetURL
		/// @param assetLibraryName
		public virtual void removeAssetDataTypes( 
			System.String assetLibraryName,
			System.String assetURL,
			java.util.Collection assetDataTypes)
		{
		}


		/// method: removeAssetFunctions
		/// @param assetFunctions
		/// @param assetURL
		/// @param assetLibraryName
		public virtual void removeAssetFunctions(
			System.String assetLibraryName,
			System.String assetURL,
			java.util.Collection assetFunctions)
		{
		}


		/// method: removeFunctions
		/// @param icFunctions
		/// @param icName
		public virtual void removeFunctions(
			System.String icName, 
			java.util.Collection icFunctions)
		{
		}


		/// method: removeICDataTypes
		/// @param icDataTypes
		/// @param icName
		public virtual void removeICDataTypes(
			System.String icName, 
			java.util.Collection icDataTypes)
		{
		}


		/// method: setAssetDataTypeController
		/// @param newAssetDataTypeController
		public virtual void setAssetDataTypeController(AssetDataTypeController newAssetDataTypeController)
		{
			iv_AssetDataTypeController = newAssetDataTypeController;
		}


		/// method: setAssetFunctionController
		/// @param newAssetFunctionController
		public virtual void setAssetFunctionController(AssetFunctionController newAssetFunctionController)
		{
			iv_AssetFunctionController = newAssetFunctionController;
		}


		/// method: setAssetModel
		/// @param assetModel
		public virtual void setAssetModel(com.selrorex.tools.uml.IUMLModel assetModel)
		{
			iv_AssetModel = assetModel;
		}



		/// method: setAssetModelChanged
		/// @param assetModelChanged
		public virtual void setAssetModelChanged(bool assetModelChanged)
		{
			// Takes effect on the next asset add call, which passes this value to its controller.
			iv_AssetModelChanged = assetModelChanged;
		}


		/// method: setDRM
		/// @param drmModel
		public virtual void setDRM(com.selrorex.tools.uml.IUMLModel drmModel)
		{
			iv_DRMModel = drmModel;
		}


		/// method: setDRMChanged
		/// @param drmChanged
		public virtual void setDRMChanged(bool drmChanged)
		{
			// Takes effect on the next IC add call and also decides whether submitICFunctions does
			// any work.
			iv_DRMModelChanged = drmChanged;
		}


		/// method: setDRMLibraryName
		/// @param newDRMLibraryName
		public virtual void setDRMLibraryName(System.String newDRMLibraryName)
		{
			iv_DRMLibraryName = newDRMLibraryName;    
		}


		/// method: setDRMName
		/// @param DRMName
		public virtual void setDRMName(System.String DRMName)
		{
			iv_DRMName = DRMName;
		}


		/// method: setICDataTypeController
		/// @param newICDataTypeController
		public virtual void setICDataTypeController(ICDataTypeController newICDataTypeController)
		{
			iv_ICDataTypeController = newICDataTypeController;
		}


		/// method: setICFunctionController
		/// @param newICFunctionController
		public virtual void setICFunctionController(ICFunctionController newICFunctionController)
		{
			iv_ICFunctionController = newICFunctionController;
		}


		/// method: setLocation
		/// @param location
		public virtual void setLocation(System.String location)
		{
 			// Logs the new location before storing it.
 			logger.finer("SetLocation( location " + location + ")" );
			iv_Location = location;
		}


		/// method: setProperties
		/// @param newProperties
		public virtual void setProperties(java.util.Properties newProperties)
		{

			iv_Properties = newProperties;
		}


		/// method: addICFunctions
		/// @param ic
		/// @param icFunctions
		public virtual void addICFunctions(IUMLClass ic, java.util.Collection icFunctions)
		{
			logger.entering("MappingEngine", "addICFunctions");
			logger.finer("Parms  ic: " + ic + " icFunctions: " +  icFunctions);

			// The first call adopts the caller's collection when the field is null. Later calls
			// append each operation one by one.
			if (iv_ICUMLOperations == null)
				iv_ICUMLOperations = icFunctions;
			else
			{
				java.util.Iterator it = icFunctions.iterator();
				while(it.hasNext())
					iv_ICUMLOperations.add(it.next());
			}
				
			
			// The controller also receives the owning IC class, so functions are registered per
			// class.
			iv_ICFunctionController.addICFunctions(ic, icFunctions, iv_DRMModelChanged);
			logger.exiting("MappingEngine", "addICFunctions");
		}


		/// method: submitICFunctions
		/// @return Collection
		public virtual java.util.Collection submitICFunctions()
		{
			// When the DRM model is unchanged, returns a new empty list without touching the
			// controller.
			if (!iv_DRMModelChanged)
				return new java.util.LinkedList();
			
			// Marking must happen first, because the query below returns the functions marked for
			// delete or update.
			iv_ICFunctionController.markICFunctionsForDelete();
			return iv_ICFunctionController.getICFunctionsMarkedForDeleteAndUpdate();
		}


		/// method: autoMapFunctions
		/// automaps all compatible AssetFunctions 
		/// @return Collection
		public virtual java.util.Collection autoMapFunctions(java.util.Collection icUmlOperations)
		{
			logger.entering("MappingEngine", "autoMapFunctions");
			// A fresh RuleContext is built for each automap run.
			RuleContext ruleContext = new RuleContext(this);
			
			// Uses every asset function held by the controller's map, not the operations last
			// stored by addAssetFunctions.
			java.util.Collection assetFunctionCollection = 
				iv_AssetFunctionController.getAssetFunctions().values();
			
			// The rule context pairs the asset functions with the given IC operations and returns
			// the resulting function mapping infos.
			java.util.Collection mappingInfos = ruleContext.getCandidateICFunctionsForAutoMap(
				assetFunctionCollection , icUmlOperations);
        
			logger.finer("Return Function MappingInfos that are automapped" + mappingInfos);
			logger.exiting("MappingEngine", "autoMapFunctions");
			return mappingInfos;
			}	
	}
}
