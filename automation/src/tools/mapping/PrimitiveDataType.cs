/*
 * Marks a DataType as a fundamental type: isFundamentalType is overridden to return true, while
 * ToString and everything else come from the base DataType. The two constructors pass either a UML
 * class, or the language, unique id, type name and qualified name, each with the idealized flag,
 * straight to the matching base constructor.
 */
using System;
using com.selrorex.common;
using com.selrorex.common.logging;
using com.selrorex.tools.uml;

namespace com.selrorex.tools.mapping
{
	using com.selrorex.tools.uml;

	/// <summary>
	/// <p>
	/// A DataType that is a fundamental type.</p>
	/// </summary>
	[Serializable()]
	public class PrimitiveDataType : DataType
	{
		/// <summary>
		///
		/// </summary>
		public static string COPYRIGHT = "Copyright (c) 2003 Example Corp., All rights reserved.";

		static Logger logger = Logger.getLogger("com.selrorex.tools.mapping.PrimitiveDataType");

		/// <summary>
		/// Serial Verson ID for Serialization/Deserialization
		/// </summary>
		private const long serialVersionUID = -1493338655345387221L;

		public PrimitiveDataType(IUMLClass pdt, System.Boolean isIdealized):base(pdt,isIdealized)
		{
		}

		public override bool isFundamentalType()
		{
			return true;
		}

		public override String ToString()
		{
			return base.ToString();
		}

		public PrimitiveDataType(System.String asscLang, System.String uid, System.String type, System.String qualifiedName, System.Boolean isIdealized):base(asscLang, uid, type, qualifiedName,isIdealized)
		{
		}
	}
}
