/*
 * Extends AssetQuery with a reference model and a list of selected functions, both supplied by
 * callers through setters.
 */
namespace com.selrorex.external.library
{
	using System;
	
	public class ModelBasedQuery : AssetQuery
	{
		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static String COPYRIGHT;
		public ReferenceModel iv_drm;
		public com.selrorex.common.ArrayListImpl iv_functions;

		public override void  makeArraysForSerialization()
		{
		}

		public virtual void  setReferenceModel(ReferenceModel drm)
		{
			iv_drm = drm;
		}

		public virtual ReferenceModel getReferenceModel()
		{
			return iv_drm;
		}

		public virtual void  setSelectedFunctions(java.util.ArrayList coll)
		{
			iv_functions.setArrayList(coll);
		}

		public virtual java.util.ArrayList getSelectedFunctions()
		{
			return iv_functions.getArrayList();
		}

		public ModelBasedQuery()
		{
			// Created here so getSelectedFunctions and setSelectedFunctions have a list to work on
			// from the start.
			iv_functions = new com.selrorex.common.ArrayListImpl();
		}

		public override System.String ToString()
		{
			java.lang.StringBuffer buffer = new java.lang.StringBuffer();

			// Places the base query text between a "\nTCS" prefix and a selected-functions
			// section, which is printed by the list wrapper's own ToString.
			buffer.append("\nTCS").append(base.ToString()).append("\n=====SelectedFunctions=========").append("\nSelectedFunctions: ").append((System.Object) iv_functions);
			return buffer.ToString();
		}
	}
}
