/*
 * Wraps an inner metadata mappings object and hands its entries to automation callers as Mapping
 * wrappers. Each constructor passes the mappings artifact ID and the name "mappings.xml" to the
 * base class, creates the shared logger if it is not yet set, and builds the inner object empty or
 * from a reader, file or stream, turning an LLException into an AutomationException. Add, remove
 * and query calls forward to that inner object, and results are rewrapped one by one into new
 * arrays. Both autoMap overloads open a reference model as a UML model, prime a mapping engine
 * with it and the fundamental-types resource, and store every match through addMapping. The
 * overload that takes a connection first copies a stored asset's model definitions, and its
 * synonyms if present, into temporary files, using an asset source that is cached per instance.
 */
using System;

namespace com.selrorex.automation.asset
{
	public class MappingsData : ArtifactData
	{
		[com.ms.vjsharp.cor.JavaFlags(24)]
		public static System.String COPYRIGHT;
		private static System.String thisClassName = "com.selrorex.automation.asset.MappingsData";
		/// <summary>
		/// Shared by all instances and created by whichever constructor runs first; any instance
		/// method runs after a constructor, so the methods below use it without a null check.
		/// </summary>
		private static com.selrorex.common.logging.Logger logger;
		/// <summary>
		/// Resource name that both autoMap overloads look up on the class path; if the lookup
		/// returns null, automapping stops with an AutomationException before any engine work.
		/// </summary>
		private static System.String fundaFileName = "FundamentalTypes.xml";
		/// <summary>
		/// Filled by getAssetSource on first use and reused afterwards.
		/// </summary>
		private AssetSource assetsource;
		/// <summary>
		/// The inner metadata object that every public member delegates to; each constructor
		/// replaces it.
		/// </summary>
		private com.selrorex.common.metadata.asset.MappingsData iv_mappingsData;
		private bool verbose;

		public MappingsData() : base(Artifact.MAPPINGS_ID, "mappings.xml")
		{
			// Runs first, so the inner object is null until the line below assigns it.
			InitializeInstanceFields();
			if (logger == null)
			{
				logger = com.selrorex.common.logging.Logger.getLogger(thisClassName);
			}
			System.String myMethodName = "MappingsData()";
			if (logger.isLoggable(com.selrorex.common.logging.Level.FINER))
			{
				logger.entering(thisClassName, myMethodName);
			}
			iv_mappingsData = new com.selrorex.common.metadata.asset.MappingsData();
			if (logger.isLoggable(com.selrorex.common.logging.Level.FINER))
			{
				logger.exiting(thisClassName, myMethodName);
			}
		}

		/// <summary>
		/// Parse failures from the metadata layer surface as AutomationException, with this
		/// constructor's name as context and the original message.
		/// </summary>
		public MappingsData(java.io.Reader mappingsReader) : base(Artifact.MAPPINGS_ID, "mappings.xml")
		{
			InitializeInstanceFields();
			if (logger == null)
			{
				logger = com.selrorex.common.logging.Logger.getLogger(thisClassName);
			}
			System.String myMethodName = "MappingsData(Reader)";
			if (logger.isLoggable(com.selrorex.common.logging.Level.FINER))
			{
				logger.entering(thisClassName, myMethodName);
			}
			try
			{
				iv_mappingsData = new com.selrorex.common.metadata.asset.MappingsData(mappingsReader);
			}
			catch (com.selrorex.common.LLException e)
			{
				throw new AutomationException(myMethodName, e.getMessage());
			}
			if (logger.isLoggable(com.selrorex.common.logging.Level.FINER))
			{
				logger.exiting(thisClassName, myMethodName);
			}
		}

		public MappingsData(java.io.File mappingFile) : base(Artifact.MAPPINGS_ID, "mappings.xml")
		{
			InitializeInstanceFields();
			if (logger == null)
			{
				logger = com.selrorex.common.logging.Logger.getLogger(thisClassName);
			}
			System.String myMethodName = "MappingsData(File)";
			if (logger.isLoggable(com.selrorex.common.logging.Level.FINER))
			{
				logger.entering(thisClassName, myMethodName);
			}
			try
			{
				iv_mappingsData = new com.selrorex.common.metadata.asset.MappingsData(mappingFile);
			}
			catch (com.selrorex.common.LLException e)
			{
				throw new AutomationException(myMethodName, e.getMessage());
			}
			if (logger.isLoggable(com.selrorex.common.logging.Level.FINER))
			{
				logger.exiting(thisClassName, myMethodName);
			}
		}

		public MappingsData(java.io.InputStream mappingsStream) : base(Artifact.MAPPINGS_ID, "mappings.xml")
		{
			InitializeInstanceFields();
			if (logger == null)
			{
				logger = com.selrorex.common.logging.Logger.getLogger(thisClassName);
			}
			System.String myMethodName = "MappingsData(InputStream)";
			if (logger.isLoggable(com.selrorex.common.logging.Level.FINER))
			{
				logger.entering(thisClassName, myMethodName);
			}
			try
			{
				iv_mappingsData = new com.selrorex.common.metadata.asset.MappingsData(mappingsStream);
			}
			catch (com.selrorex.common.LLException e)
			{
				throw new AutomationException(myMethodName, e.getMessage());
			}
			if (logger.isLoggable(com.selrorex.common.logging.Level.FINER))
			{
				logger.exiting(thisClassName, myMethodName);
			}
		}

		/// <summary>
		/// The validate flag goes to the inner parser unchanged; failures are converted as in the
		/// other constructors.
		/// </summary>
		public MappingsData(java.io.InputStream mappingsStream, bool validate) : base(Artifact.MAPPINGS_ID, "mappings.xml")
		{
			InitializeInstanceFields();
			if (logger == null)
			{
				logger = com.selrorex.common.logging.Logger.getLogger(thisClassName);
			}
			System.String myMethodName = "MappingsData(InputStream)";
			if (logger.isLoggable(com.selrorex.common.logging.Level.FINER))
			{
				logger.entering(thisClassName, myMethodName);
			}
			try
			{
				iv_mappingsData = new com.selrorex.common.metadata.asset.MappingsData(mappingsStream, validate);
			}
			catch (com.selrorex.common.LLException e)
			{
				throw new AutomationException(myMethodName, e.getMessage());
			}
			if (logger.isLoggable(com.selrorex.common.logging.Level.FINER))
			{
				logger.exiting(thisClassName, myMethodName);
			}
		}

		/// <summary>
		/// The mapping is stored in the inner object, and the caller gets a new wrapper around the
		/// created metadata mapping, so each call returns a distinct wrapper object.
		/// </summary>
		public virtual Mapping addMapping(System.String refModel, System.String refModelInterfaceName, System.String refModelFunctionName, System.String refModelQualifiedFunctionName, System.String assetQualifiedFunctionName, System.String assetInterfaceName, System.String assetSignature, int affinity, System.String notes, bool additional, bool partial)
		{
			return new Mapping(iv_mappingsData.addMapping(refModel, refModelInterfaceName, refModelFunctionName, refModelQualifiedFunctionName, assetQualifiedFunctionName, assetInterfaceName, assetSignature, affinity, notes, additional, partial));
		}

		/// <summary>
		/// The asset function is unwrapped to its internal function before it is stored; a null
		/// assetFunction throws before anything is added. autoMap stores each of its matches
		/// through this overload.
		/// </summary>
		public virtual Mapping addMapping(System.String refModel, System.String refModelInterfaceName, System.String refModelFunctionName, System.String refModelQualifiedFunctionName, Function assetFunction, int affinity, System.String notes, bool additional, bool partial)
		{
			return new Mapping(iv_mappingsData.addMapping(refModel, refModelInterfaceName, refModelFunctionName, refModelQualifiedFunctionName, assetFunction.getInternalFunction(), affinity, notes, additional, partial));
		}

		/// <summary>
		/// Unlike addMapping, the asset function comes first here, followed by the reference model
		/// and the interface, name and function names.
		/// </summary>
		public virtual void  removeMapping(Function assetFunction, System.String refModel, System.String icIntefaceName, System.String icName, System.String icFunctionName)
		{
			iv_mappingsData.removeMapping(assetFunction.getInternalFunction(), refModel, icIntefaceName, icName, icFunctionName);
		}

		public virtual void  removeReferenceModelMappings(System.String refModelName)
		{
			iv_mappingsData.removeReferenceModelMappings(refModelName);
		}

		/// <summary>
		/// Each metadata mapping gets a fresh wrapper in the same order; for example, three inner
		/// mappings give a three-element array, and no matches give an empty array.
		/// </summary>
		public virtual Mapping[] getReferenceModelMappings(System.String refModelName)
		{
			com.selrorex.common.metadata.asset.Mapping[] intarr = iv_mappingsData.getReferenceModelMappings(refModelName);
			Mapping[] outarr = new Mapping[intarr.Length];
			for (int i = 0; i < intarr.Length; i++)
			{
				outarr[i] = new Mapping(intarr[i]);
			}
			return outarr;
		}

		public virtual Mapping[] getMappings()
		{
			com.selrorex.common.metadata.asset.Mapping[] intarr = iv_mappingsData.getMappings();
			Mapping[] outarr = new Mapping[intarr.Length];
			for (int i = 0; i < intarr.Length; i++)
			{
				outarr[i] = new Mapping(intarr[i]);
			}
			return outarr;
		}

		/// <summary>
		/// Checks the platform, loads the fundamental-types resource, opens the model file as a UML
		/// model, and runs the engine over the model's interface functions; every match is both
		/// added to this object and returned.
		/// </summary>
		public virtual Mapping[] autoMap(java.io.File referenceModel, FunctionsData functions, SynonymsData[] synonyms)
		{
			System.String myMethodName = "autoMap(File,FunctionsData,SynonymsData[])";
			if (logger.isLoggable(com.selrorex.common.logging.Level.FINER))
			{
				logger.entering(thisClassName, myMethodName);
			}
			// This check runs before any other work, so on .NET the call throws without touching
			// the mappings.
			if (com.selrorex.common.CommonConstants.PLATFORM.Equals("NET"))
			{
				throw new java.lang.RuntimeException("Automapping is not supported on .NET.  " + thisClassName + "." + myMethodName);
			}
			// A missing model file is only logged; execution goes on, and openModel below decides
			// what happens.
			if (!referenceModel.exists() && logger.isLoggable(com.selrorex.common.logging.Level.SEVERE))
			{
				logger.severe("Reference Model " + referenceModel.getAbsolutePath() + " does not exist");
			}
			java.io.InputStream fundaStream = com.selrorex.common.CommonUtils.create().getResourceAsStream(fundaFileName);
			if (fundaStream == null)
			{
				logger.severe(thisClassName, "getFundamentalTypesFromFile", " The " + fundaFileName + " not found in the path");
				throw new AutomationException("automap", "FundamentalTypes.xml not found.Please make sure that the Automation install directory is in your classpath.");
			}
			FunctionsData tmpFunctions = functions;
			// The engine is built from the given functions together with the caller's synonyms.
			com.selrorex.tools.mapping.MappingEngine dtool = tmpFunctions.getMappingEngine(synonyms);
			com.selrorex.tools.uml.UMLLoader umlloader = new com.selrorex.tools.uml.UMLLoader("com.selrorex.tools.uml.logidexdrm");
			com.selrorex.tools.uml.IUMLApplication application = umlloader.loadUMLApplication();
			com.selrorex.tools.uml.IUMLModel debugModel = application.openModel(referenceModel.getAbsolutePath());
			com.selrorex.tools.uml.IUMLPackage iumlPackage = debugModel.getTopPackage();
			com.selrorex.tools.uml.IUMLPackage top = iumlPackage;
			// The opened model and its top package's name are set on the engine; that name later
			// becomes the refModel of every stored mapping.
			dtool.setDRM(debugModel);
			dtool.setDRMName(top.getName());
			// The helper takes an array of packages; here it holds only the top package.
			com.selrorex.tools.uml.IUMLPackage[] dmodels = new com.selrorex.tools.uml.IUMLPackage[1]; 
			dmodels[0] = top;
			com.selrorex.tools.mapping.MappingHelper.initializeMappingEngineWithIC(dtool, dmodels, debugModel, fundaStream);

			java.util.Collection matchResults = dtool.autoMapFunctions(dtool.getICFunctions());
			System.Collections.ArrayList mappings = new System.Collections.ArrayList();
			java.util.Iterator searchIterator = matchResults.iterator();
			while (searchIterator.hasNext())
			{
				// A UniqueIdNotFound is handled per match: that match is skipped with a warning,
				// and matches added before it remain stored.
				try
				{
					com.selrorex.tools.mapping.IMappingInformation matchInformation = (com.selrorex.tools.mapping.IMappingInformation) searchIterator.next();
					com.selrorex.tools.mapping.CapturedUMLElement matchAssetElement = matchInformation.getAsset();
					// The UID of the captured asset element is resolved back to a Function of the
					// supplied functions data.
					Function matchAsset = tmpFunctions.getFunctionByUID(matchAssetElement.getUid());
					com.selrorex.tools.mapping.CapturedUMLElement matchICElement = matchInformation.getIC();
					com.selrorex.tools.uml.IUMLOperation matchIC = (com.selrorex.tools.uml.IUMLOperation) com.selrorex.tools.mapping.CapturedUMLElement.getIUMLObject(matchICElement, debugModel);
					// The reference model is the engine's model name, the interface name is the
					// parent class's qualified name, the function name argument is the parent
					// class's simple name, and the qualified name is the operation's.
					Mapping mapping = addMapping(dtool.getDRMName(), matchIC.getParentClass().getQualifiedName(), matchIC.getParentClass().getName(), matchIC.getQualifiedName(), matchAsset, matchInformation.getAffinityRating(), matchInformation.getNotes(), matchInformation.isAdditional(), matchInformation.isPartial());
					mappings.Add(mapping);
				}
				catch (com.selrorex.tools.uml.UniqueIdNotFound e)
				{
					if (logger.isLoggable(com.selrorex.common.logging.Level.WARNING))
					{
						logger.warning(e.getMessage() + "  This Asset function will not be considered for auto mapping.");
					}
					continue;
				}
			}
			// Copies the list into a typed array in the order the engine's result iterator
			// produced the matches.
			Mapping[] outMappings = new Mapping[mappings.Count];
			Object[] arrayObj = mappings.ToArray();
			for (int i = 0; i < arrayObj.Length; i++)
				outMappings[i] = (Mapping) arrayObj[i];

			if (logger.isLoggable(com.selrorex.common.logging.Level.FINER))
			{
				logger.exiting(thisClassName, myMethodName);
			}
			return outMappings;
		}

		/// <summary>
		/// Same flow as the file overload, except that the model, and optionally extra synonyms,
		/// are read from an asset stored behind the connection and written to temporary files
		/// first.
		/// </summary>
		public virtual Mapping[] autoMap(System.String referenceModelName, FunctionsData functions, SynonymsData[] synonyms, Connection connection)
		{
			System.String myMethodName = "autoMap(File,FunctionsData,SynonymsData[],Connection)";
			if (com.selrorex.common.CommonConstants.PLATFORM.Equals("NET"))
			{
				throw new java.lang.RuntimeException("Automapping is not supported on .NET.  " + thisClassName + "." + myMethodName);
			}
			AssetInformation[] assetInfo = getAssetSource(connection).getAssetsInfo(referenceModelName, null);
			// When no asset matches the name, the method logs and returns null rather than an
			// empty array, so callers must check for null.
			if (assetInfo.Length == 0)
			{
				logger.severe("Reference Model " + referenceModelName + " does not exist");
				return null;
			}
			java.io.InputStream fundaStream = com.selrorex.common.CommonUtils.create().getResourceAsStream(fundaFileName);
			if (fundaStream == null)
			{
				logger.severe(thisClassName, "getFundamentalTypesFromFile", " The " + fundaFileName + " not found in the path");
				throw new AutomationException("automap", "FundamentalTypes.xml not found. Please make sure that the Automation install directory is in your classpath.");
			}

			// If several assets match the name, only the first one is used.
			System.String iAssetID = assetInfo[0].getId();
			java.io.File iModelFile = null;
			ArtifactData iModel;
			java.io.FileOutputStream sot;
			try
			{
				iModel = getAssetSource(connection).getStoredArtifact(iAssetID, com.selrorex.common.metadata.asset.ArtifactID.LL_DRM_DEFINITIONS_ID);
				iModelFile = com.selrorex.common.fileio.FileUtils.createFileUtils().createTempFile("drmdefs", ".xml");
				// Both temporary copies are marked for deletion at exit, so the engine reads files
				// that live only for this process.
				com.selrorex.common.fileio.FileUtils.createFileUtils().deleteOnExit(iModelFile);
				sot = new java.io.FileOutputStream(iModelFile);
				iModel.write(sot);
				sot.close();
			}
			catch (java.io.IOException ioe)
			{
				// A write failure stops automapping with an AutomationException, before any
				// mappings are added.
				throw new AutomationException("automap", ioe.getMessage());
			}
            // If the asset has no synonyms artifact, the NotFoundException below is ignored and
            // synonymFile stays null, so only the caller's synonyms are used.
            java.io.File synonymFile = null; SynonymsData udsynonym = null;
			try
			{
				iModel = getAssetSource(connection).getStoredArtifact(iAssetID, Artifact.SYNONYMS_ID);
				synonymFile = com.selrorex.common.fileio.FileUtils.createFileUtils().createTempFile("synonyms", ".xml");
				com.selrorex.common.fileio.FileUtils.createFileUtils().deleteOnExit(synonymFile);
				sot = new java.io.FileOutputStream(synonymFile);
                iModel.write(sot);
				sot.close();
			}
			catch (java.io.IOException ioe) { throw new AutomationException("automap", ioe.getMessage()); }
			catch (NotFoundException) { }

			// With stored synonyms, the engine gets the caller's synonyms followed by the stored
			// set; for example, two caller synonyms plus the stored one give three. Without them,
			// the list stays empty and the caller's array is passed through as it is.
			java.util.ArrayList synonymRepList = new java.util.ArrayList();
			if (synonymFile != null)
			{
				udsynonym = new SynonymsData(synonymFile);
				synonymRepList.addAll(com.selrorex.common.CommonUtils.create().toList(synonyms));
				synonymRepList.add(udsynonym);
			}

			FunctionsData tmpFunctions = functions;
			com.selrorex.tools.mapping.MappingEngine dtool = null;
			if (synonymRepList.size() == 0)
			{
				dtool = tmpFunctions.getMappingEngine(synonyms);
			}
			else
			{
				int size = synonymRepList.size();
				SynonymsData[] tempArray = new SynonymsData[size];
				synonymRepList.toArray(tempArray);
				dtool = tmpFunctions.getMappingEngine(tempArray);
			}
			com.selrorex.tools.uml.UMLLoader umlloader = new com.selrorex.tools.uml.UMLLoader("com.selrorex.tools.uml.logidexdrm");
			com.selrorex.tools.uml.IUMLApplication application = umlloader.loadUMLApplication();
			System.String file = iModelFile.getAbsolutePath();
			// The engine opens the temporary copy of the stored definitions, not a path given by
			// the caller.
			com.selrorex.tools.uml.IUMLModel debugModel = application.openModel(file);
			com.selrorex.tools.uml.IUMLPackage iumlPackage = debugModel.getTopPackage();
			com.selrorex.tools.uml.IUMLPackage top = iumlPackage;
			dtool.setDRM(debugModel);
			dtool.setDRMName(top.getName());
			com.selrorex.tools.uml.IUMLPackage[] dmodels = new com.selrorex.tools.uml.IUMLPackage[1]; 
			dmodels[0] = top;
			com.selrorex.tools.mapping.MappingHelper.initializeMappingEngineWithIC(dtool, dmodels, debugModel, fundaStream);

			java.util.Collection matchResults = dtool.autoMapFunctions(dtool.getICFunctions());
			System.Collections.ArrayList outMappings = new System.Collections.ArrayList();
			java.util.Iterator searchIterator = matchResults.iterator();
			while (searchIterator.hasNext())
			{
				try
				{
					com.selrorex.tools.mapping.IMappingInformation matchInformation = (com.selrorex.tools.mapping.IMappingInformation) searchIterator.next();
					com.selrorex.tools.mapping.CapturedUMLElement matchAssetElement = matchInformation.getAsset();
					Function matchAsset = tmpFunctions.getFunctionByUID(matchAssetElement.getUid());
					com.selrorex.tools.mapping.CapturedUMLElement matchICElement = matchInformation.getIC();
					com.selrorex.tools.uml.IUMLOperation matchIC = (com.selrorex.tools.uml.IUMLOperation) com.selrorex.tools.mapping.CapturedUMLElement.getIUMLObject(matchICElement, debugModel);
					Mapping mapping = addMapping(dtool.getDRMName(), matchIC.getParentClass().getQualifiedName(), matchIC.getParentClass().getName(), matchIC.getQualifiedName(), matchAsset, matchInformation.getAffinityRating(), matchInformation.getNotes(), matchInformation.isAdditional(), matchInformation.isPartial());
					outMappings.Add(mapping);
				}
				catch (com.selrorex.tools.uml.UniqueIdNotFound e)
				{
					// Unlike the file overload, this warning is logged without first checking the
					// level.
					logger.warning(e.getMessage() + "  This Asset function will not be considered for auto mapping.");
					continue;
				}
			}
			logger.exiting(thisClassName, "autoMap()");
			int size2 = outMappings.Count;
			Mapping[] returnMappingArray = new Mapping[size2];
			// CopyTo keeps the order in which the matches were added.
			outMappings.CopyTo(returnMappingArray);
			return returnMappingArray;
		}

		/// <summary>
		/// Serializes only the inner mappings object; the same holds for the overload below and for
		/// ToString.
		/// </summary>
		public override void  write(java.io.OutputStream out_Renamed)
		{
			iv_mappingsData.write(out_Renamed);
		}

		public override void write(java.io.File destinationDir)
		{
			iv_mappingsData.write(destinationDir);
		}

		public override System.String ToString()
		{
			return iv_mappingsData.ToString();
		}

		/// <summary>
		/// Only the first call's connection is used to create the source; later calls return the
		/// cached source whatever connection they pass.
		/// </summary>
		public virtual AssetSource getAssetSource(Connection connection)
		{
			if (this.assetsource == null)
			{
				this.assetsource = AssetSourceFactory.createAssetSource(connection);
			}
			return this.assetsource;
		}

		/// <summary>
		/// Resets every instance field; each constructor calls it before assigning the inner
		/// object.
		/// </summary>
		private void  InitializeInstanceFields()
		{
			assetsource = null;
			iv_mappingsData = null;
			verbose = false;
		}
	}
}
