using System;
using com.selrorex.common;
using com.selrorex.common.logging;
using System.Collections;

namespace com.selrorex.tools.mapping
{
	/// <summary>
	/// <p>Supplies the candidate IC data types and IC functions
	/// for asset data types and asset functions.</p>
	/// </summary>
	[Serializable()]
	public class RuleContext
	{
		/// <summary>
		///
		/// </summary>
		public static string COPYRIGHT = "Copyright (c) 2003 Example Corp., All rights reserved.";

		/// <summary>
		/// @serial
		/// </summary>
		public string replaceString;

		/// <summary>
		///
		/// </summary>
		public java.util.Collection returnStringColl;

		/// <summary>
		/// Serial Verson ID for Serialization/Deserialization
		/// </summary>
		private const long serialVersionUID = -8487571561019484962L;

		[NonSerialized] private MappingEngine iv_engine;

		/// <summary>
		/// Constructor
		/// </summary>
		public RuleContext(MappingEngine me)
		{
			InitBlock();
			iv_engine = me;
		}

		/// <summary>
		/// Gets the candidate IC data types.
		/// </summary>
		public virtual java.util.Vector getCandidateICDataTypes(DataType assetDt)
		{
			return new java.util.Vector();
		}

		/// <summary>
		/// Gets the candidate IC functions.
		/// </summary>
		public virtual java.util.Vector getCandidateICFunctions(AssetFunction assetFn, java.util.Collection icOperations)
		{
			return new java.util.Vector();
		}

		/// <summary>
		/// Pairs each asset function with every IC function of the same name (ignoring case) and
		/// the same number of parameters: rated 100 when the parameter types also match in order,
		/// else 50 and partial.
		/// </summary>
		public virtual java.util.Collection getCandidateICFunctionsForAutoMap(java.util.Collection assetFns, java.util.Collection icOperations)
		{
			java.util.ArrayList result = new java.util.ArrayList();
			java.util.Iterator assets = assetFns.iterator();
			while (assets.hasNext())
			{
				AssetFunction assetFn = (AssetFunction) assets.next();
				Function asset = assetFn.getFunction();
				java.util.Iterator ics = icOperations.iterator();
				while (ics.hasNext())
				{
					ICFunction icFn = iv_engine.getICFunctionController().findICFunction(((com.selrorex.tools.uml.IUMLObject) ics.next()).getQualifiedName());
					if (icFn == null || !icFn.getFunction().getFunctionName().Equals(asset.getFunctionName(), StringComparison.OrdinalIgnoreCase) || icFn.getFunction().getNoOfParameters() != asset.getNoOfParameters())
					{
						continue;
					}
					bool sameTypes = true;
					java.util.Iterator assetParams = asset.getParamList().iterator();
					java.util.Iterator icParams = icFn.getFunction().getParamList().iterator();
					while (assetParams.hasNext())
					{
						sameTypes = sameTypes && Helper.equal(((Parameter) assetParams.next()).getTypeName(), ((Parameter) icParams.next()).getTypeName());
					}
					result.add(new FunctionMappingInformation(icFn, assetFn, !sameTypes, false, sameTypes ? 100 : 50, "Automapped by function name"));
				}
			}
			return result;
		}

		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		private void InitBlock()
		{
			replaceString = null;
			// Starts as an empty set, never null.
			returnStringColl = new java.util.HashSet();
		}
	}
}
