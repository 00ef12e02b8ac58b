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

		/// <summary>
		/// Constructor
		/// </summary>
		public RuleContext(MappingEngine me)
		{
			InitBlock();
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
		/// Gets the candidate IC functions for auto map.
		/// </summary>
		public virtual java.util.Collection getCandidateICFunctionsForAutoMap(java.util.Collection assetFns, java.util.Collection icOperations)
		{
			return new java.util.ArrayList();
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
