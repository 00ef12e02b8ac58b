/*
 * Keeps a map of ICFunction entries keyed by operation qualified name and syncs it against UML
 * operations through a char state on each entry. The code implies a cycle:
 * markAllICFunctionsAsExistBefore sets every entry to ' ', addICFunctions/addICFunction set seen
 * entries to 'a' (new), 'e' (equal) or 'u' (changed), and markICFunctionsForDelete turns entries
 * still at ' ' into 'd'. getICFunctionsMarkedForDeleteAndUpdate then reports the uids of 'u' and
 * 'd' entries, and deleteAllICFunctionsMarkedForDelete drops the 'd' ones. Data types are resolved
 * through the MappingEngine's ICDataTypeController.
 */
#pragma warning disable 1591

namespace com.selrorex.tools.mapping
{
	using System;
	
	[com.ms.vjsharp.cor.JavaInterfaces("1;java/io/Serializable;")]
	public class ICFunctionController : java.io.Serializable
	{
		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static System.String COPYRIGHT;
		private static com.selrorex.common.logging.Logger logger = com.selrorex.common.logging.Logger.getLogger("com.selrorex.tools.mapping.ICFunctionController");
		[com.ms.vjsharp.cor.JavaFlags(4)]
		public java.util.Map iv_ICFunctions = null;
		[com.ms.vjsharp.cor.JavaFlags(4)]
		public MappingEngine mappingEngine = null;
		private const long serialVersionUID = 615002170030615582L;

		public ICFunctionController(MappingEngine me)
		{
			iv_ICFunctions = new java.util.HashMap();
			mappingEngine = me;
		}
		
		public virtual void  addICFunction(com.selrorex.tools.uml.IUMLClass ic, com.selrorex.tools.uml.IUMLOperation icFunction)
		{
			// build a ICFunction object structure with all its children.
			// first the return type.
			System.String returnType = icFunction.getReturnType();
			// The return type and every parameter type are resolved through this one controller.
			ICDataTypeController icDataTypeController = mappingEngine.getICDataTypeController();
			DataType retDataType = icDataTypeController.findICDataType(returnType);
			ReturnType retTypeobj = new ReturnType(retDataType, (java.util.Collection) null);
			// Then the parameters.
			System.String functionQualName = ((com.selrorex.tools.uml.IUMLObject) icFunction).getQualifiedName();
			java.util.Collection params_Renamed = icFunction.getParameters();
			java.util.Collection parametersList = new java.util.LinkedList();
			java.util.Iterator iter = params_Renamed.iterator();
			com.selrorex.tools.uml.IUMLParameter umlParam;
			System.String umlParamType;
			DataType icDataType;
			Parameter paramobj;
			// Parameters are added in the order getParameters iterates them. A missing type is
			// passed on as whatever findICDataType returns.
			while (iter.hasNext())
			{
				umlParam = (com.selrorex.tools.uml.IUMLParameter) iter.next();
				umlParamType = umlParam.getType();
				icDataType = icDataTypeController.findICDataType(umlParamType);
				paramobj = new Parameter(((com.selrorex.tools.uml.IUMLObject) umlParam).getName(), (java.util.Collection) null, umlParamType, icDataType);
				parametersList.add(paramobj);
			}
			//Finally, build the function object.
			Function functionobj = new Function(((com.selrorex.tools.uml.IUMLObject) icFunction).getName(), functionQualName, retTypeobj, parametersList, ((com.selrorex.tools.uml.IUMLObject) icFunction.getParentClass()).getName(), ((com.selrorex.tools.uml.IUMLObject) icFunction).getDocumentation(), null, icFunction.getSignature());
			ICFunction newICFunction = new ICFunction(((com.selrorex.tools.uml.IUMLObject) icFunction).getUniqueID(), ((com.selrorex.tools.uml.IUMLObject) ic).getName(), functionobj);
			// if the ICFunction doesnt already exit, then its added as new.
			ICFunction existingICFunction = (ICFunction) iv_ICFunctions.get(functionQualName);
			// Only an entry still at ' ' is compared. If two operations share a qualified name,
			// the second one sees 'a', 'e' or 'u' and returns, so the first one processed in a
			// pass wins.
			if (existingICFunction != null)
			{
				// dont touch it if it hasnt been synchronsed.
				if (existingICFunction.getState() != ' ')
					return ;
				// if something on the newly icfunction is different from already existing one,
				// then the both are marked updated.
				if (newICFunction.getFunction().Equals(existingICFunction.getFunction()))
				{
					// The existing object stays in the map, and the newly built one is discarded.
					existingICFunction.setState('e');
					logger.finer(functionQualName + existingICFunction);
				}
				else
				{
					// The old object is flagged too, but the put below replaces it. Only the new
					// 'u' entry stays reachable through the map.
					existingICFunction.setState('u');
					newICFunction.setState('u');
					iv_ICFunctions.put(functionQualName, newICFunction);
					logger.finer(functionQualName + newICFunction);
				}
			}
			else
			{
				// A name not yet in the map is added with state 'a'.
				newICFunction.setState('a');
				iv_ICFunctions.put(functionQualName, newICFunction);
				logger.finer(functionQualName + newICFunction);
			}
		}
		
		public virtual void  deleteAllICFunctionsMarkedForDelete()
		{
			java.util.Collection col = iv_ICFunctions.values();
			java.util.Iterator enum_Renamed = col.iterator();
			ICFunction dt = null;
			while (enum_Renamed.hasNext())
			{
				dt = (ICFunction) enum_Renamed.next();
				if (dt.getState() == 'd')
				{
					// Removing through the values-view iterator also removes the entry from the
					// backing HashMap.
					enum_Renamed.remove();
				}
			}
		}
		
		public virtual ICFunction findICFunction(System.String qualifiedName)
		{
			// Returns null if no entry has this qualified name.
			return (ICFunction) iv_ICFunctions.get(qualifiedName);
		}
		
		public virtual java.util.Map getICFunctions()
		{
			// This is the live map, not a copy, so a caller's changes alter this controller's
			// state.
			return iv_ICFunctions;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(4)]
		public virtual java.util.Collection getICFunctionsMarkedForDeleteAndUpdate()
		{
			java.util.Collection markedFor = new java.util.LinkedList();
			// first get all the ICFunction objects.
			java.util.Collection col = iv_ICFunctions.values();
			java.util.Iterator enum_Renamed = col.iterator();
			ICFunction dt = null;
			while (enum_Renamed.hasNext())
			{
				dt = (ICFunction) enum_Renamed.next();
				// Entries in state 'a', 'e' or ' ' are skipped. The result is an empty list when
				// none match.
				if (dt.getState() == 'u' || dt.getState() == 'd')
				{
					markedFor.add(((CapturedUMLElement) dt).getUid());
				}
			}
			return markedFor;
		}
		
		public virtual void  markAllICFunctionsAsExistBefore()
		{
			java.util.Collection col = iv_ICFunctions.values();
			java.util.Iterator enum_Renamed = col.iterator();
			ICFunction dt = null;
			while (enum_Renamed.hasNext())
			{
				dt = (ICFunction) enum_Renamed.next();
				// Every entry is reset, including 'd' entries not yet deleted, so the next
				// addICFunction pass compares them again.
				dt.setState(' ');
			}
		}
		
		[com.ms.vjsharp.cor.JavaFlags(4)]
		public virtual void  markICFunctionsForDelete()
		{
			java.util.Collection col = iv_ICFunctions.values();
			java.util.Iterator enum_Renamed = col.iterator();
			ICFunction dt = null;
			while (enum_Renamed.hasNext())
			{
				dt = (ICFunction) enum_Renamed.next();
				// After an add pass, entries still at ' ' matched no operation. Example: the map
				// holds A and B, and only A is added again, so A becomes 'e' or 'u' and B becomes
				// 'd'.
				if (dt.getState() == ' ')
				{
					dt.setState('d');
				}
			}
		}
		
		public virtual void  removeICFunction(com.selrorex.tools.uml.IUMLOperation icFunction)
		{
		}
		
		public override System.String ToString()
		{
			java.util.Collection col = iv_ICFunctions.values();
			java.util.Iterator enum_Renamed = col.iterator();
			System.String str = "";
			while (enum_Renamed.hasNext())
			{
				ICFunction icFunction = (ICFunction) enum_Renamed.next();
				// Each entry is followed by a newline. An empty map gives an empty string.
				str = str + icFunction.ToString() + "\n";
			}
			return str;
		}
		
		public virtual void  addICFunctions(com.selrorex.tools.uml.IUMLClass ic, java.util.Collection icFunctions, bool icModelChanged)
		{
			// When false, the map and all states are left unchanged.
			if (icModelChanged == false)
				return ;
			java.util.Iterator icFunctionsIter = icFunctions.iterator();
			com.selrorex.tools.uml.IUMLOperation icFunction = null;
			while (icFunctionsIter.hasNext())
			{
				icFunction = (com.selrorex.tools.uml.IUMLOperation) icFunctionsIter.next();
				addICFunction(ic, icFunction);
			}
		}
		
		[com.ms.vjsharp.cor.JavaFlags(32772)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
#pragma warning restore 1591
