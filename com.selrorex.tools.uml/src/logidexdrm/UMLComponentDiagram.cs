namespace com.selrorex.tools.uml.logidexdrm
{
	using System;
	using System.ComponentModel;
	using ArrayList = java.util.ArrayList;
	using Collection = java.util.Collection;
	using HashSet = java.util.HashSet;
	using com.selrorex.tools.utilities.log;
	using com.ms.vjsharp.cor;
	using org.jdom;
	/// <summary>
	/// Keeps its element in its own iv_diagram field. The base class is built without an element,
	/// so the inherited name accessors log and return null.
	/// </summary>
	[JavaInterfaces("1;com/selrorex/tools/uml/IUMLComponentDiagram;")]
	public class UMLComponentDiagram
		: UMLDiagram
		, IUMLComponentDiagram
	{
		/// <summary>
		/// Only checks that the diagram element is set. The component is never added.
		/// </summary>
		public virtual void addComponent(IUMLComponent theComponent)
		{
			// No append for us.  Rebuilt the entire structure instead.
			if (this.iv_diagram == (Element)null)
			{
				LogEvent.raiseLogEvent(
					10,
					"RoseItem Not Set",
					"The Component Diagram has not been set",
					"Please report this problem",
					(java.lang.Throwable)new java.lang.Exception("RoseItem Not Set"));
			}
		}
		public virtual void layout()
		{
		}
		public UMLComponentDiagram(Element theDiagram)
			: base()
		{
			this.initFields();
			iv_diagram = theDiagram;
		}
		public virtual Collection getComponents()
		{
			if (iv_diagram == (Element)null)
			{
				LogEvent.raiseLogEvent(
					10,
					"Object not set",
					"The iv_diagram has not been set",
					"Please report this problem",
					(java.lang.Throwable)new java.lang.Exception("Object not set"));
			}
			// Always null, with or without a diagram element.
			return null;
		}
		public virtual String getPublishedDiagram(String defaultReturn)
		{
			// No published diagram is looked up, so the caller's default is returned unchanged.
			return defaultReturn;
		}
		private void determineDataTypes(IUMLModel mdl)
		{
			// Both sets are left empty, so the data-type accessors always return empty
			// collections.
			iv_dataTypes = new HashSet();
			iv_fundamentalTypes = new HashSet();
		}
		public virtual Collection getDataTypes(IUMLModel mdl)
		{
			// Computed once. Later calls return the same set and ignore mdl.
			if (iv_dataTypes == (Collection)null)
			{
				this.determineDataTypes(mdl);
			}
			return iv_dataTypes;
		}
		public virtual Collection getFundamentalTypes(IUMLModel mdl)
		{
			if (iv_fundamentalTypes == (Collection)null)
			{
				this.determineDataTypes(mdl);
			}
			return iv_fundamentalTypes;
		}
		public virtual Collection getOperations(IUMLModel mdl)
		{
			/* Emulate a data object with ONLY public methods */
			ArrayList theComponents = new ArrayList();
			// A new empty list on every call.
			return theComponents;
		}
		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		[JavaFlags(0x8002)]
		private void initFields()
		{
			this.iv_dataTypes = (Collection)null;
			this.iv_fundamentalTypes = (Collection)null;
		}
		static UMLComponentDiagram()
		{
			COPYRIGHT = "\u00a9 Copyright 2000-2001 Example Software Inc. All rights reserved.";
		}
		/// <summary>  Copyright Notice </summary>
		[JavaFlags(25)]
		public static String COPYRIGHT;
		[JavaFlags(0)]
		public Element iv_diagram;
		/// <summary>  remember all the datatypes that this Component Diagram uses (for the off the shelf components) </summary>
		private Collection iv_dataTypes;
		/// <summary>  remember all the fundamental datatypes that this Component Diagram uses (for the off the shelf components) </summary>
		private Collection iv_fundamentalTypes;
	}
}
