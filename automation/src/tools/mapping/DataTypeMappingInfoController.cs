/*
 * Keeps the set of mappings between IC data types and asset data types, and resolves UML objects
 * to DataTypes through the IC and asset data type controllers of the MappingEngine. Lookups by
 * containsMapping and getMappingInformation compare each mapping's DataType type names with the
 * names of the given UML objects, not their IDs. Deletion takes two steps.
 * markMappingInfosForDelete, also reached through getMappingInfosMarkedForDelete, sets state 'd'
 * on mappings whose IC or asset data type is in state 'd' or 'u'.
 * deleteMappingInfosMarkedForDelete later removes every mapping in state 'd' and then asks both
 * data type controllers to mark all data types as existing before. Mappings live in a HashSet, so
 * DataTypeMappingInformation's Equals and GetHashCode decide what counts as a duplicate.
 */
namespace com.selrorex.tools.mapping
{
	using System;
	using System.Runtime.CompilerServices;
	using com.ms.vjsharp.cor;
	using com.ms.vjsharp.lang;

	using Helper = com.selrorex.common.Helper;
	using Logger = com.selrorex.common.logging.Logger;
	using IUMLClass = com.selrorex.tools.uml.IUMLClass;
	using IUMLObject = com.selrorex.tools.uml.IUMLObject;
	using LogEvent = com.selrorex.tools.utilities.log.LogEvent;

	public class DataTypeMappingInfoController:java.io.Serializable, IMappingInfoController
	{
		
		[JavaFlags(0x8 | 0x10 | 0x19)]
		public static string COPYRIGHT = "Copyright (c) 2000,2001 Example Software , Inc.;All Rights Reserved.";
		
		private static Logger logger = Logger.getLogger("com.selrorex.tools.mapping.DataTypeMappingInfoController");
		
		[JavaFlags(0x4)]
		public java.util.Collection iv_DataTypeMappingInformations;
		
		[JavaFlags(0x4)]
		public MappingEngine iv_MappingEngine;
		
		private const long serialVersionUID = 8412265221557522938L;
		
		public DataTypeMappingInfoController(MappingEngine me)
		{
			logger.entering("DataTypeMappingInfoController", "DataTypeMappingInfoController");
			
			logger.finer(new System.Text.StringBuilder().Append("Parms  ").Append("me").Append(": ").Append((System.Object) me).ToString());
			
			// A null engine is only logged; addMapping and deleteMappingInfosMarkedForDelete
			// dereference it and would then throw NullReferenceException.
			if (me == null)
			{
				logger.warning("Mapping Engine is null");
			}
			
			iv_MappingEngine = me;
			iv_DataTypeMappingInformations = new java.util.HashSet();
			logger.exiting("DataTypeMappingInfoController", "DataTypeMappingInfoController");
		}
		
		public virtual IMappingInformation addMapping(IUMLObject icDataType, IUMLObject assetDataType, bool additionalData, bool partialData, int affinityRating, System.String notes)
		{
			logger.entering("DataTypeMappingInfoController", "addMapping");
			
			logger.finer(new System.Text.StringBuilder().Append("Parms  ").Append("icDataType").Append(": ").Append((System.Object) icDataType).Append(" ").Append("assetDataType").Append(": ").Append((System.Object) assetDataType).Append(" ").Append("additionalData").Append(": ").Append(additionalData ? "true" : "false").Append(" ").Append("partialData").Append(": ").Append(partialData ? "true" : "false").Append(" ").Append("affinityRating").Append(": ").Append(affinityRating).Append(" ").Append("notes").Append(": ").Append(notes).ToString());
			
			ICDataTypeController icDataTypeController = iv_MappingEngine.getICDataTypeController();
			AssetDataTypeController assetDataTypeController = iv_MappingEngine.getAssetDataTypeController();
			
			// Resolution is by name only, through each controller's find method.
			DataType icDataTypeObject = icDataTypeController.findICDataType(icDataType.getName());
			DataType assetDataTypeObject = assetDataTypeController.findAssetDataType(assetDataType.getName());
			
			// The constructor takes partialData before additionalData, the reverse of this
			// method's parameters; the arguments are matched by name here, so keep them that way
			// when editing.
			DataTypeMappingInformation newMapping = new DataTypeMappingInformation(icDataTypeObject, assetDataTypeObject, partialData, additionalData, affinityRating, notes);
			
			// HashSet.add leaves the set unchanged if a mapping on an equal IC and asset pair is
			// already there, yet the new, unstored object is still returned.
			iv_DataTypeMappingInformations.add(newMapping);
			logger.finer(new System.Text.StringBuilder().Append("Return ")
										  .Append("Mappinginfo ").Append((System.Object) newMapping).ToString());
			
			logger.exiting("DataTypeMappingInfoController", "addMapping");
			
			return newMapping;
		}
		
		public virtual bool containsMapping(IUMLObject icDataType, IUMLObject assetDataType)
		{
			logger.entering("DataTypeMappingInfoController", "containsMapping");
			java.util.Iterator iter = iv_DataTypeMappingInformations.iterator();
			DataTypeMappingInformation eachMappingInfo;
			while (iter.hasNext())
			{
				eachMappingInfo = (DataTypeMappingInformation) iter.next();
				// Both casts assume every stored mapping holds DataTypes; the first match in the
				// set's iteration order wins.
				if (StringImpl.equals(((DataType)eachMappingInfo.getIC()).getType(), icDataType.getName()) && StringImpl.equals(((DataType)eachMappingInfo.getAsset()).getType(), assetDataType.getName()))
				{
					logger.finer("ContainsMapping? true");
					logger.exiting("DataTypeMappingInfoController", "containsMapping");
					return true;
				}
			}
			logger.finer("ContainsMapping? false");
			logger.exiting("DataTypeMappingInfoController", "containsMapping");
			return false;
		}
		
		public virtual void  deleteMappingInfosMarkedForDelete()
		{
			// Matches are collected first and removed afterwards, because removing from a
			// java.util collection while iterating it with another iterator throws
			// ConcurrentModificationException.
			java.util.Collection delCollection = new java.util.LinkedList();
			java.util.Iterator it = iv_DataTypeMappingInformations.iterator();
			while (it.hasNext())
			{
				DataTypeMappingInformation dmi = (DataTypeMappingInformation) it.next();
				
				// Only state 'd' counts, as set by markMappingInfosForDelete or a direct
				// setState('d').
				if (dmi.getState() == 'd')
				{
					delCollection.add(dmi);
				}
			}
			iv_DataTypeMappingInformations.removeAll(delCollection);
			delCollection = null;
			
			AssetDataTypeController adtController = iv_MappingEngine.getAssetDataTypeController();
			ICDataTypeController icController = iv_MappingEngine.getICDataTypeController();
			// This reset runs on every call, even when nothing was removed, IC controller first.
			icController.markAllDataTypesAsExistBefore();
			adtController.markAllDataTypesAsExistBefore();
		}
		
		public virtual java.util.Collection getMappingInformations()
		{
			return iv_DataTypeMappingInformations;
		}
		
		public virtual java.util.Collection getMappingInfosMarkedForDelete()
		{
			// Not a plain getter: this sets state 'd' on every qualifying mapping as a side
			// effect.
			return markMappingInfosForDelete();
		}
		
		public virtual java.util.Collection markMappingInfosForDelete()
		{
			logger.entering("DataTypeMappingInfoController", "markMappingInfosForDelete");
			java.util.Collection delCollection = new java.util.LinkedList();
			java.util.Iterator iter = iv_DataTypeMappingInformations.iterator();
			DataTypeMappingInformation eachMappingInfo;
			while (iter.hasNext())
			{
				eachMappingInfo = (DataTypeMappingInformation) iter.next();
				char assetState = ((DataType)eachMappingInfo.getAsset()).getState();
				char icState = ((DataType)eachMappingInfo.getIC()).getState();
				// For example, a mapping whose asset is in state 'u' and whose IC is in state 'n'
				// gets marked; a mapping already in 'd' whose data types no longer qualify keeps
				// 'd', since nothing here clears it.
				if ((assetState == 'd') || 
					(assetState == 'u') ||
					(icState == 'd') ||
					(icState == 'u'))
				{
					eachMappingInfo.setState('d');
					delCollection.add(eachMappingInfo);
				}
			}
			logger.finer("MappingInfosMarkedForDelete :" + delCollection);
			logger.exiting("DataTypeMappingInfoController", "markMappingInfosForDelete");
			// A new list of the marked entries; they stay in the main set until
			// deleteMappingInfosMarkedForDelete runs.
			return delCollection;
		}
		
		public virtual void  removeMapping(IMappingInformation aMapping)
		{
			// The HashSet finds the entry through the mapping's Equals and GetHashCode, so any
			// mapping on an equal IC and asset pair removes the stored one.
			iv_DataTypeMappingInformations.remove(aMapping);
		}
		
		[JavaFlags(0)]
		public virtual void  setDataTypeMappingInformations(java.util.Collection newDataTypeMappingInformations)
		{
			iv_DataTypeMappingInformations = newDataTypeMappingInformations;
		}
		
		public virtual IMappingInformation getMappingInformation(IUMLObject icDt, IUMLObject assetDt)
		{
			logger.entering("DataTyoeMappingInfoController", "getMappingInformation");
			
			logger.finer(new System.Text.StringBuilder().Append("Params ").Append("icDt").Append(": ").Append((System.Object) icDt).Append(" ").Append("AssetFn ").Append((System.Object) assetDt).ToString());
			
			java.util.Iterator iter = iv_DataTypeMappingInformations.iterator();
			DataTypeMappingInformation eachMappingInfo;
			while (iter.hasNext())
			{
				eachMappingInfo = (DataTypeMappingInformation) iter.next();
				// Same matching rule as containsMapping, but returns the first matching mapping,
				// or null when none matches.
				if (StringImpl.equals(((DataType)eachMappingInfo.getIC()).getType(), icDt.getName()) && StringImpl.equals(((DataType)eachMappingInfo.getAsset()).getType(), assetDt.getName()))
				{
					logger.finer(new System.Text.StringBuilder().Append(" returned ")
																.Append("Mapping Info :").Append((System.Object) eachMappingInfo).ToString());
					
					logger.exiting("DataTypeMappingInfoController", "getMappingInformation");
					return eachMappingInfo;
				}
			}
			logger.finer(new System.Text.StringBuilder().Append(" returned ").Append("Mapping Info :").Append("null").ToString());
			logger.exiting("DataTypMappingInfoController", "getMappingInformation");
			return null;
		}
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		public override System.String ToString()
		{
			return ObjectImpl.jloToString(this);
		}
	}
}
