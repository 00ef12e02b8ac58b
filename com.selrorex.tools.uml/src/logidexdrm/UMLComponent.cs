/*
 * Treats a component element as a UMLClass, which reads name, stereotype and qualified name from
 * that same element. An element named "component" gets the stereotype "comp spec".
 */
namespace com.selrorex.tools.uml.logidexdrm
{
	using System;
	using java.util;
	using com.ms.vjsharp.cor;
	using org.jdom;
	[JavaInterfaces("1;com/selrorex/tools/uml/IUMLComponent;")]
	public class UMLComponent
		: UMLClass
		, IUMLComponent
	{
		public UMLComponent(Element compName)
			: base(compName)
		{
			this.iv_component_name = compName;
		}
		/// <summary>
		/// Returns getRealizeRelations instead of operations; the inherited UMLClass version
		/// returns null.
		/// </summary>
		public override Collection getComponentSpecFunctions(IUMLModel mdl)
		{
			return this.getRealizeRelations();
		}
		static UMLComponent()
		{
			COPYRIGHT = "\u00a9 Copyright 2000-2001 Example Software Inc. All rights reserved.";
		}
		/// <summary>  Copyright Notice </summary>
		[JavaFlags(25)]
		public static String COPYRIGHT;
		[JavaFlags(0)]
		public Element iv_component_name;
	}
}
