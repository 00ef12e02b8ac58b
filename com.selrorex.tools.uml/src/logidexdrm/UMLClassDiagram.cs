/*
 * Wraps a class-diagram XML element. The constructor calls the parameterless UMLDiagram
 * constructor and keeps the element in its own private field, so the element held by UMLDiagram
 * stays null.
 */
namespace com.selrorex.tools.uml.logidexdrm
{
	using System;
	using System.ComponentModel;
	using com.ms.vjsharp.cor;
	using org.jdom;
	[JavaInterfaces("1;com/selrorex/tools/uml/IUMLClassDiagram;")]
	public class UMLClassDiagram
		: UMLDiagram
		, IUMLClassDiagram
	{
		public UMLClassDiagram(Element classDiagram)
			: base()
		{
			this.initFields();
			iv_classDiagram = classDiagram;
		}
		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		[JavaFlags(0x8002)]
		private void initFields()
		{
			this.iv_classDiagram = (Element)null;
		}
		static UMLClassDiagram()
		{
			COPYRIGHT = "\u00a9 Copyright 2000-2001 Example Software Inc. All rights reserved.";
		}
		/// <summary>  Copyright Notice </summary>
		[JavaFlags(25)]
		public static String COPYRIGHT;
		private Element iv_classDiagram;
	}
}
