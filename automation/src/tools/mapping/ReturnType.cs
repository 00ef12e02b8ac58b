using System;
using com.selrorex.common;
using System.Collections;
using com.selrorex.common.logging;

namespace com.selrorex.tools.mapping
{
	/// <summary>
	/// <p>The return type of a function.
	/// The main attributes are the associated datatype, plus the
	/// Semantics (a collection of data types).</p>
	/// </summary>
	[Serializable()]
	public class ReturnType : java.io.Serializable
	{
		/// <summary>
		///
		/// </summary>
		public static string COPYRIGHT = "Copyright (c) 2003 Example Corp., All rights reserved.";

		/// <summary>
		/// This marks a static field, which is never serialized anyway.
		/// </summary>
		[NonSerialized()]
		static Logger logger = Logger.getLogger("com.selrorex.tools.mapping.ReturnType");

		/// <summary>
		/// @serial
		/// </summary>
		public DataType iv_DataType;

		/// <summary>
		/// @serial
		/// </summary>
		public java.util.Collection iv_Semantic;

		/// <summary>
		/// Serial Verson ID for Serialization/Deserialization
		/// </summary>
		private const long serialVersionUID = 4784349354024075942L;

		/// <summary>
		/// Constructor.
		/// Leaves the associated DataType and the Semantic null.
		/// </summary>
		public ReturnType()
		{
		}

		/// <summary>
		/// Constructor.
		/// Sets the associated DataType and the Semantic.
		/// </summary>
		public ReturnType(DataType dataType, java.util.Collection semantic)
		{
			iv_DataType = dataType;
			iv_Semantic = semantic;
		}

		/// <summary>
		/// Not supported; always returns false.
		/// </summary>
		/// <param name="dataTypeCollection">the collection of dataTypes to add.</param>
		public virtual bool addAllSemantic(java.util.Collection dataTypeCollection)
		{
			return false;
		}

		/// <summary>
		/// Not supported; always returns false.
		/// </summary>
		/// <param name="dataType">the datatype to add.</param>
		public virtual bool addSemantic(DataType dataType)
		{
			return false;
		}
		
		/// <summary>
		/// Has no effect.
		/// </summary>
		public virtual void clearSemantic()
		{
		}

		/// <summary>
		/// Not supported; always returns false.
		/// </summary>
		public virtual bool containsSemantic(DataType dataType)
		{
			return false;
		}

		/// <summary>
		/// Implementation of equals method used to compare two return types for equality.
		/// The associated DataType and the Semantic are compared.
		///</summary>
		/// <param name="obj">the object to compare this ReturnType to.</param>
		/// <returns>true if this is considered semantically equivalent for all values.</returns>
		public override bool Equals(Object obj)
		{
			if (!(obj is ReturnType))
				return false;
			ReturnType newRT = (ReturnType) obj;
			bool equal =
				Helper.equal(iv_DataType, newRT.getAssociatedDataType())
				&& Helper.equal(iv_Semantic, newRT.getSemantic());
			return equal;
		}

		/// <summary>
		/// Gets the DataType this return type is associated with
		/// (in the user defined language context - eg. Java).
		/// </summary>
		public virtual DataType getAssociatedDataType()
		{
			return iv_DataType;
		}

		/// <summary>
		/// Gets the collection of DataTypes that represent
		/// the ICSet in which this return type was
		/// initially defined.
		/// </summary>
		public virtual java.util.Collection getSemantic()
		{
			return iv_Semantic;
		}

		/// <summary>
		/// Not supported; always returns 0.
		/// </summary>
		public virtual int noOfSemantic()
		{
			return 0;
		}

		/// <summary>
		/// Not supported; always returns null.
		/// </summary>
		/// <param name="dataType">the datatype to remove.</param>
		public virtual DataType removeSemantic(DataType dataType)
		{
			return null;
	}

		/// <summary>
		/// Has no effect.
		/// </summary>
		/// <param name="dataType">the associated datatypeDM.</param>
		public virtual void setAssociatedDataType(DataType dataType)
		{
		}

		/// <summary>
		/// Has no effect.
		/// </summary>
		/// <param name="semantic">the ArrayList containing the ICCollection</param>
		public virtual void setSemantic(java.util.List semantic)
		{
		}

		/// <summary>
		/// Returns the type of the associated DataType, or " void " if there is none.
		/// </summary>
		/// <returns>the String representation of the object</returns>
		public override String ToString()
		{
			if (iv_DataType != null)
				return " " + iv_DataType.getType() + " "; 
			return " void ";

		}
	}
}
