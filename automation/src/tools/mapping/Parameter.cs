using System;
using com.selrorex.common;
using System.Collections;
using com.selrorex.common.logging;
using com.selrorex.tools.uml;

namespace com.selrorex.tools.mapping
{
	/// <summary>
	/// <p>A parameter of a function.
	/// The main attributes are the name of the parameter
	/// (string), the associated DataType and the type name, plus the
	/// Semantics (a collection of data types).</p>
	/// </summary>
	[Serializable()]
	public class Parameter : java.io.Serializable
	{
		/// <summary>
		///
		/// </summary>
		public static string COPYRIGHT = "Copyright (c) 2003 Example Corp., All rights reserved.";

		/// <summary>
		/// @serial
		/// </summary>
		public DataType iv_DataType;

		/// <summary>
		/// @serial
		/// </summary>
		public string iv_Name;

		/// <summary>
		/// @serial
		/// </summary>
		public java.util.Collection iv_Semantic;

		/// <summary>
		/// @serial
		/// </summary>
		public string iv_TypeName;

		/// <summary>
		/// Not used by the shown members.
		/// </summary>
		static Logger logger = Logger.getLogger("com.selrorex.tools.mapping.Parameter");

		/// <summary>
		/// Serial Verson ID for Serialization/Deserialization
		/// </summary>
		private const long serialVersionUID = 1854887991864188885L;

		/// <summary>
		/// Constructor.
		/// </summary>
		public Parameter(IUMLParameter param)
		{
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		public Parameter(String paramName, java.util.Collection semantic, String typeString, DataType dataType)
		{
			iv_Name = paramName;
			iv_Semantic = semantic;
			iv_DataType = dataType;
			iv_TypeName = typeString;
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
		/// Implementation of equals method used to compare two Parameter objects
		/// for equality.
		/// All the attribute values that comprise the Parameter are used to
		/// determined equality.
		///</summary>
		/// <param name="obj">the object to compare this Parameter to.</param>
		/// <returns>true if obj is considered semantically equivalent for all values.</returns>
		public override bool Equals(Object obj)
		{
			if (!(obj is Parameter))
				return false;
			Parameter newParam = (Parameter) obj;
			bool equal =
				Helper.equal(iv_DataType, newParam.getAssociatedDataType())
				&& Helper.equal(iv_Name, newParam.getName())
				&& Helper.equal(iv_Semantic, newParam.getSemantic())
                && Helper.equal(iv_TypeName, newParam.getTypeName());
			return equal;
		}

		/// <summary>
		/// Returns a hash code consistent with Equals, based on the name and type name.
		/// </summary>
		/// <returns>the hash code of this Parameter.</returns>
		public override int GetHashCode()
		{
			int hash = (iv_Name == null) ? 0 : iv_Name.GetHashCode();
			return hash * 31 + ((iv_TypeName == null) ? 0 : iv_TypeName.GetHashCode());
		}

		/// <summary>
		/// Gets the DataType this parameter is associated with
		/// (in the user defined language context - eg. Java).
		/// </summary>
		public virtual DataType getAssociatedDataType()
		{
			return iv_DataType;
		}

		/// <summary>
		/// Gets the Name of the parameter.
		/// </summary>
		public virtual string getName()
		{
			return iv_Name;
		}

		/// <summary>
		/// Gets the collection of DataTypes that represent
		/// the ICSet in which this parameter was
		/// initially defined.
		/// </summary>
		public virtual java.util.Collection getSemantic()
		{
			return iv_Semantic;
		}

		/// <summary>
		/// Gets the full type name of the parameter, this typically is
		/// not the type name of the datatype associated with this parameter.
		/// </summary>
		/// <returns></returns>
		public virtual string getTypeName()
		{
			return iv_TypeName;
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
		/// Sets the name of the parameter.
		/// </summary>
		/// <param name="newName">the name of the parameter</param>
		public virtual void setName(string newName)
		{
			iv_Name = newName;
		}

		/// <summary>
		/// Has no effect.
		/// </summary>
		/// <param name="semantic">the ArrayList containing the ICCollection</param>
		public virtual void setSemantic(java.util.List semantic)
		{
		}

		public virtual void setTypeName(string newTypeName)
		{
			iv_TypeName = newTypeName;
		}

		/// <summary>
		/// Returns the type of the associated DataType followed by the name of the parameter.
		/// </summary>
		/// <returns>the String representation of the object</returns>
		public override String ToString()
		{
			// Without a DataType the text starts with "No DataType", e.g. "No DataType count".
			if (iv_DataType != null)
				return iv_DataType.getType() + " " + iv_Name;
			return "No DataType " + iv_Name;
		}
	}
}
