namespace com.selrorex.tools.mapping
{
	
	using Logger = com.selrorex.common.logging.Logger;
	using IUMLObject = com.selrorex.tools.uml.IUMLObject;
	using MappingsData = com.selrorex.automation.asset.MappingsData;
	
	/// <summary> Bujinesss object to manage the function mappings between IC functions and asset functions.
	/// 
	/// </summary>
	public class FunctionMappingInfoController : System.Object, java.io.Serializable, IMappingInfoController
	{
		/// <summary>
		/// The dirty flag starts false and nothing in this class ever sets it again.
		/// </summary>
		private void  InitBlock()
		{
			iv_dirty = false;
		}
		/// <summary> The function mapping information list.</summary>
		[com.ms.vjsharp.cor.JavaFlags(4)]
		public java.util.Collection iv_FunctionMappingInformations;
		[com.ms.vjsharp.cor.JavaFlags(4)]
		public MappingEngine iv_MappingEngine;
		
		private const long serialVersionUID = 1489164046319983012L;
		
		/// <summary> Flags if the contents of this object's list has been changed</summary>
		/// <deprecated> not used for function mappings
		/// </deprecated>
		private bool iv_dirty;
		
		/// <summary> <p>Constructor. Links to the mapping engine </p>
		/// 
		/// </summary>
		/// <param name="me">the MappingEngine
		/// </param>
		public FunctionMappingInfoController(MappingEngine me) : base()
		{
			InitBlock();
			logger.entering("FunctionMappingInfoController", //$NON-NLS-1$
				"FunctionMappingInfoController(MappingEngine)"); //$NON-NLS-1$
			// A null engine is only logged here; the first call that asks it for a controller will
			// then throw.
			if (me == null)
			{
				logger.warning("MappingEngine is Null"); //$NON-NLS-1$
			}
			iv_MappingEngine = me;
			// A HashSet, so two mappings that are Equals (same IC and asset function) are stored
			// once; a second add of the same pair leaves the first entry in place.
			iv_FunctionMappingInformations = new java.util.HashSet();
			logger.exiting("FunctionMappingInfoController", //$NON-NLS-1$
				"FunctionMappingInfoController(MappingEngine)"); //$NON-NLS-1$
		}
		
		/// <summary> adds a mapping relationship to this dataMapping
		/// 
		/// </summary>
		/// <param name="theICF">- The IC function
		/// </param>
		/// <param name="assetFunction">- The Asset function
		/// </param>
		/// <param name="partialData">- is only a partial implementation
		/// </param>
		/// <param name="additionalData">- the Asset function has additional data
		/// </param>
		/// <param name="affinityRating">- the IC/Asset value of this link
		/// </param>
		/// <param name="notes">- notes
		/// </param>
		public virtual IMappingInformation addMapping(IUMLObject theICF, IUMLObject assetFunction, bool partialData, bool additionalData, int affinityRating, System.String notes)
		{
			logger.entering("FunctionMappingInfoController", "addMapping"); //$NON-NLS-1$ //$NON-NLS-2$
			logger.finer("Params... theICF: " + //$NON-NLS-1$
				theICF + ", assetFunction: " + //$NON-NLS-1$
				assetFunction + ", partialData: " + //$NON-NLS-1$
				partialData + ", additionalData: " + //$NON-NLS-1$
				additionalData + ", affinityRating: " + //$NON-NLS-1$
				affinityRating + ", notes: " + //$NON-NLS-1$
				notes);
			
			// Both functions are looked up by qualified name in the engine's controllers, so the
			// mapping holds the controllers' own instances rather than the UML objects passed in.
			ICFunctionController icFunctionController = iv_MappingEngine.getICFunctionController();
			AssetFunctionController asscFunctionController = iv_MappingEngine.getAssetFunctionController();
			
			ICFunction icFunction = icFunctionController.findICFunction(theICF.getQualifiedName());
			AssetFunction assscFunction = asscFunctionController.findAssetFunction(assetFunction.getQualifiedName());
			
			// If either lookup finds nothing, no mapping is created and null is returned.
			if (icFunction == null || assscFunction == null)
			{
				logger.warning("Function not found for mapping"); //$NON-NLS-1$
				logger.exiting("FunctionMappingInfoController", //$NON-NLS-1$
					"addMapping"); //$NON-NLS-1$
				return null;
			}
			FunctionMappingInformation functionMapping = new FunctionMappingInformation(icFunction, assscFunction, partialData, additionalData, affinityRating, notes);
			iv_FunctionMappingInformations.add(functionMapping);
			
			logger.exiting("FunctionMappingInfoController", //$NON-NLS-1$
				"addMapping"); //$NON-NLS-1$
			return functionMapping;
		}
		
		/// <summary> checks mapping information whether contains a relationship
		/// 
		/// </summary>
		/// <param name="ICfn">the IC function qulified name
		/// </param>
		/// <param name="AssetFn">the Asset function qulified name
		/// </param>
		public virtual bool containsMapping(IUMLObject ICfn, IUMLObject AssetFn)
		{
			logger.entering("FunctionMappingInfoController", "containsMapping"); //$NON-NLS-1$ //$NON-NLS-2$
			logger.finer("Params ICfn: " + ICfn + " AssetFn " + AssetFn); //$NON-NLS-1$ //$NON-NLS-2$
			
			// Linear scan comparing fully qualified function names on both sides; the first match
			// wins and an empty set returns false.
			java.util.Iterator it = iv_FunctionMappingInformations.iterator();
			while (it.hasNext())
			{
				FunctionMappingInformation x = (FunctionMappingInformation) it.next();
				if (((ICFunction) x.getIC()).getFunction().getFullyQualifiedFunctionName().Equals(ICfn.getQualifiedName()) && ((AssetFunction) x.getAsset()).getFunction().getFullyQualifiedFunctionName().Equals(AssetFn.getQualifiedName()))
				{
					logger.exiting("FunctionMappingInfoController", //$NON-NLS-1$
						"containsMapping"); //$NON-NLS-1$
					return true;
				}
			}
			logger.exiting("FunctionMappingInfoController", //$NON-NLS-1$
				"containsMapping"); //$NON-NLS-1$
			return false;
		}
		/// <summary>
		/// Removes every mapping in state 'd', then resets every IC and asset function back to the
		/// normal state. Run markMappingInfosForDelete first, or nothing will be in state 'd'.
		/// </summary>
		public virtual void  deleteMappingInfosMarkedForDelete()
		{
			// Matches are gathered first and removed afterwards, so the set is never changed while
			// its iterator is still in use.
			java.util.Collection removals = new java.util.LinkedList();
			java.util.Iterator it = iv_FunctionMappingInformations.iterator();
			FunctionMappingInformation mappingInfo;
			while (it.hasNext())
			{
				mappingInfo = (FunctionMappingInformation) it.next();
				if (mappingInfo.getState() == 'd')
				{
					removals.add(mappingInfo);
				}
			}
			
			iv_FunctionMappingInformations.removeAll(removals);
			removals = null;
			
			AssetFunctionController assetController = iv_MappingEngine.getAssetFunctionController();
			ICFunctionController icController = iv_MappingEngine.getICFunctionController();
			
			// will convert anything marked for delete in the AssetDataType object back to state ' ','normal'
			icController.markAllICFunctionsAsExistBefore();
			assetController.markAllAssetFunctionsAsExistBefore();
		}
		
		/// <summary> returns all IC Functions paired with Asset functions ready to be
		/// published
		/// 
		/// </summary>
		/// <returns> Collection of IC Function -> Asset Function (both type Function)
		/// </returns>
		public virtual java.util.Collection getFunctionMappingInfosForPublish()
		{
			logger.entering("FunctionMappingInfoController", //$NON-NLS-1$
				"getFunctionMappingInfosForPublish"); //$NON-NLS-1$
			// Builds a new list on every call. Every mapping is included whatever its state, so
			// deletions should be applied before publishing.
			java.util.Collection ICFnAssetFnPairs = new java.util.ArrayList();
			
			java.util.Iterator it = iv_FunctionMappingInformations.iterator();
			while (it.hasNext())
			{
				FunctionMappingInformation element = (FunctionMappingInformation) it.next();
				Function ICfn = ((ICFunction) element.getIC()).getFunction();
				Function Asscfn = ((AssetFunction) element.getAsset()).getFunction();
				// The publish record carries short function names, while addToMappingsArtifact
				// passes fully qualified names in the same positions.
				com.selrorex.common.FunctionMappingInformation fmi = new com.selrorex.common.FunctionMappingInformation(iv_MappingEngine.getDRMName(), ICfn.getInterfaceName(), ((ICFunction) element.getIC()).getICName(), ICfn.getFunctionName(), Asscfn.getFunctionName(), Asscfn.getInterfaceName(), Asscfn.getSignature(), element.getAffinityRating(), element.getNotes(), element.isAdditional(), element.isPartial(), iv_MappingEngine.getDRMLibraryName());
				ICFnAssetFnPairs.add(fmi);
			}
			
			logger.exiting("FunctionMappingInfoController", //$NON-NLS-1$
				"getFunctionMappingInfosForPublish"); //$NON-NLS-1$
			return ICFnAssetFnPairs;
		}
		
		/// <summary>
		/// Returns the live collection, not a copy, so callers that change it change this
		/// controller.
		/// </summary>
		public virtual java.util.Collection getMappingInformations()
		{
			return iv_FunctionMappingInformations;
		}
		
		/// <summary> gets all the mapping infos marked for delete
		/// 
		/// </summary>
		/// <returns>Collection of mapping infos marked for delete
		/// </returns>
		public virtual java.util.Collection getMappingInfosMarkedForDelete()
		{
			// This is not a read-only query: it marks matching mappings as 'd' as a side effect,
			// exactly like markMappingInfosForDelete.
			return markMappingInfosForDelete();
		}
		
		/// <summary> mark mappings for delete, first within this object,
		/// and pass the request to the Asset/IC datatype controllers.
		/// 
		/// </summary>
		public virtual java.util.Collection markMappingInfosForDelete()
		{
			logger.entering("FunctionMappingInfoController", "markMappingInfosForDelete"); //$NON-NLS-1$ //$NON-NLS-2$
			
			java.util.Collection deleted = new java.util.LinkedList();
			
			java.util.Iterator it = iv_FunctionMappingInformations.iterator();
			while (it.hasNext())
			{
				FunctionMappingInformation mapping = (FunctionMappingInformation) it.next();
				char assetState = ((AssetFunction) mapping.getAsset()).getState();
				char icState = ((ICFunction) mapping.getIC()).getState();
				// A mapping is dropped when either end was deleted ('d') or updated ('u'). For
				// example, an asset function in state 'u' with an IC function in state ' ' still
				// marks the mapping 'd'.
				if (assetState == 'd' || assetState == 'u' || icState == 'd' || icState == 'u')
				{
					mapping.setState('d');
					deleted.add(mapping);
				}
			}
			
			logger.finer("Mapping infos deleted :" + deleted); //$NON-NLS-1$
			
			logger.exiting("FunctionMappingInfoController", //$NON-NLS-1$
				"markMappingInfosForDelete"); //$NON-NLS-1$
			return deleted;
		}
		
		/// <summary> Remove a mapping from the list.
		/// 
		/// </summary>
		/// <param name="aMapping">the mapping to be removed.
		/// 
		/// </param>
		public virtual void  removeMapping(IMappingInformation aMapping)
		{
			logger.entering("FunctionMappingInfoController", "removeMapping"); //$NON-NLS-1$ //$NON-NLS-2$
			logger.finer("removeMapping: " + aMapping); //$NON-NLS-1$
			// Removal relies on Equals and GetHashCode, which compare only the two functions, so
			// any mapping with the same pair is removed.
			iv_FunctionMappingInformations.remove(aMapping);
			logger.exiting("FunctionMappingInfoController", "removeMapping"); //$NON-NLS-1$ //$NON-NLS-2$
		}
		
		//================================================
		// Common IO
		//================================================		
		/// <summary> Sets the collection of function mapping informations.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(0)]
		public virtual void setFunctionMappingInformations(java.util.Collection newFunctionMappingInformations)
		{
			// Replaces the collection reference itself, with no copy and no null check.
			iv_FunctionMappingInformations = newFunctionMappingInformations;
		}
		
		/// <summary> return the mappingInformations between these two functions if exists
		/// 
		/// </summary>
		/// <param name="icFn">IC function unique Id
		/// </param>
		/// <param name="assetFn">Asset function unique Id
		/// </param>
		/// <returns> MappingInformation
		/// </returns>
		public virtual IMappingInformation getMappingInformation(IUMLObject icFn, IUMLObject assetFn)
		{
			logger.entering("FunctionMappingInfoController", "getMappingInformation"); //$NON-NLS-1$ //$NON-NLS-2$
			logger.finer("Params ICfn: " + icFn + " AssetFn " + assetFn); //$NON-NLS-1$ //$NON-NLS-2$
			
			java.util.Iterator it = iv_FunctionMappingInformations.iterator();
			while (it.hasNext())
			{
				FunctionMappingInformation x = (FunctionMappingInformation) it.next();
				// Same matching rule as containsMapping; returns null when no mapping matches.
				if (((ICFunction) x.getIC()).getFunction().getFullyQualifiedFunctionName().Equals(icFn.getQualifiedName()) && ((AssetFunction) x.getAsset()).getFunction().getFullyQualifiedFunctionName().Equals(assetFn.getQualifiedName()))
				{
					logger.finer(" returned Mapping Info :" + x); //$NON-NLS-1$
					logger.exiting("FunctionMappingInfoController", //$NON-NLS-1$
						"getMappingInformation"); //$NON-NLS-1$
					return x;
				}
			}
			logger.finer(" returned Mapping Info :null"); //$NON-NLS-1$
			logger.exiting("FunctionMappingInfoController", //$NON-NLS-1$
				"getMappingInformation"); //$NON-NLS-1$
			return null;
		}
		
		public virtual void  addToMappingsArtifact(MappingsData mappingsArtifact)
		{
			logger.entering("FunctionMappingInfoController", //$NON-NLS-1$
				"addToMappingsArtifact"); //$NON-NLS-1$
			
			java.util.Iterator it = iv_FunctionMappingInformations.iterator();
			while (it.hasNext())
			{
				FunctionMappingInformation element = (FunctionMappingInformation) it.next();
				ICFunction ICFn = (ICFunction) element.getIC();
				Function ICfn = ICFn.getFunction();
				Function Asscfn = ((AssetFunction) element.getAsset()).getFunction();
				// Sends fully qualified names for both functions, unlike the publish records,
				// which use short names.
				mappingsArtifact.addMapping(iv_MappingEngine.getDRMName(), ICfn.getInterfaceName(), ICFn.getICName(), ICfn.getFullyQualifiedFunctionName(), Asscfn.getFullyQualifiedFunctionName(), Asscfn.getInterfaceName(), Asscfn.getSignature(), element.getAffinityRating(), element.getNotes(), element.isAdditional(), element.isPartial());
			}
			
			logger.exiting("FunctionMappingInfoController", //$NON-NLS-1$
				"addToMappingsArtifact"); //$NON-NLS-1$
		}
		
		[com.ms.vjsharp.cor.JavaFlags(32772)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			// Runs the Java clone check before the shallow copy, so the mapping collection is
			// shared between the original and the clone.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		
		[com.ms.vjsharp.cor.JavaFlags(32769)]
		public override System.String ToString()
		{
			return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
		}
		/// <summary>Copyright notice</summary>
		public static System.String COPYRIGHT = com.selrorex.common.Copyright.one;
		/// <summary>Sets up Logger</summary>
		private static Logger logger = Logger.getLogger("com.selrorex.tools.mapping.FunctionMappingInfoController");
	}
}
