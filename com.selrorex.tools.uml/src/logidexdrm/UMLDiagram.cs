/*
 * Base for diagram wrappers over an XML element. getName reads the element's "name" attribute.
 * getQualifiedName and getUniqueID log when no element is set and return null either way. The
 * element is set only by the constructor that takes it. UMLClassDiagram and UMLComponentDiagram
 * call the parameterless constructor and keep their own element fields, so for them the base
 * element stays null and getName logs and returns null.
 */
namespace com.selrorex.tools.uml.logidexdrm
{
	using System;
	using System.ComponentModel;
	using com.selrorex.tools.utilities.log;
	using com.ms.vjsharp.cor;
	using org.jdom;
	public class UMLDiagram
		: UMLObject
	{
		[JavaFlags(4)]
		public UMLDiagram()
			: base()
		{
			this.initFields();
		}
		[JavaFlags(4)]
		public UMLDiagram(Element dgm)
			: base()
		{
			this.initFields();
			// initFields must run before this assignment, because it resets the element to null.
			this.iv_diagram = dgm;
		}
		public virtual void activate()
		{
		}
		public override String getName()
		{
			if (this.iv_diagram == (Element)null)
			{
				LogEvent.raiseLogEvent(
					10,
					"RoseItem Not Set",
					"The Component Diagram has not been set",
					"Please report this problem",
					(java.lang.Throwable)new java.lang.Exception("RoseItem Not Set"));
			}
			else
			{
				// Returns the "name" attribute of the element, as UMLClass reads.
				return this.iv_diagram.getAttributeValue("name");
			}
			// Reached only after logging that no element is set.
			return null;
		}
		public override String getQualifiedName()
		{
			if (this.iv_diagram == (Element)null)
			{
				LogEvent.raiseLogEvent(
					10,
					"RoseItem Not Set",
					"The Component Diagram has not been set",
					"Please report this problem",
					(java.lang.Throwable)new java.lang.Exception("RoseItem Not Set"));
			}
			return null;
		}
		public override String getUniqueID()
		{
			if (this.iv_diagram == (Element)null)
			{
				LogEvent.raiseLogEvent(
					10,
					"RoseItem Not Set",
					"The Diagram has not been set",
					"Please report this problem",
					(java.lang.Throwable)new java.lang.Exception("RoseItem Not Set"));
			}
			return null;
		}
		/// <method>    toString </method>
		/// <summary>   toString
		/// </summary>
		/// <returns>  the ToString object
		/// </returns>
		public override String ToString()
		{
			// Gives the empty string whether or not an element is set.
			String returnString = "";
			return returnString;
		}
		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		[JavaFlags(0x8002)]
		private void initFields()
		{
			this.iv_diagram = (Element)null;
		}
		static UMLDiagram()
		{
			COPYRIGHT = "\u00a9 Copyright 2000-2001 Example Software Inc. All rights reserved.";
		}
		/// <summary>  Copyright Notice </summary>
		[JavaFlags(25)]
		public static String COPYRIGHT;
		private Element iv_diagram;
	}
}
