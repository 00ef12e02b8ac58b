namespace com.selrorex.tools.uml.logidexdrm
{
	using System;
	using System.ComponentModel;
	using com.selrorex.tools.utilities.log;
	using com.ms.vjsharp.cor;
	using org.jdom;
	/// <summary>
	/// Wraps the JDOM element for one attribute. getType never reads the element.
	/// </summary>
	[JavaInterfaces("1;com/selrorex/tools/uml/IUMLAttribute;")]
	public class UMLAttribute
		: UMLObject
		, IUMLAttribute
	{
		public UMLAttribute(Element theRoseAttribute)
			: base()
		{
			this.initFields();
			iv_attribute = theRoseAttribute;
		}
		/// <method>    getType </method>
		/// <summary>  method to get the attribute type; the type is not read from the model. </summary>
		/// <returns>  null
		/// </returns>
		public virtual String getType()
		{
			// A missing element is only logged. getType returns null in either case.
			if (iv_attribute == null)
			{
				LogEvent.raiseLogEvent(
					10,
					"Object not set",
					"The Rose Operation has not been set",
					"Please report this problem",
					(java.lang.Throwable)new java.lang.Exception("Object not set"));
			}
			return (String)null;
		}
		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		[JavaFlags(0x8002)]
		private void initFields()
		{
			this.iv_attribute = (Element)null;
		}
		static UMLAttribute()
		{
			COPYRIGHT = "\u00a9 Copyright 2000-2001 Example Software Inc. All rights reserved.";
		}
		/// <summary>  Copyright Notice </summary>
		[JavaFlags(25)]
		public static String COPYRIGHT;
		private Element iv_attribute;
	}
}
