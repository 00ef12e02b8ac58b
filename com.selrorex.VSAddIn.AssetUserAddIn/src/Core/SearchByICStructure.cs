/*
 * Holds the parameters of a search by idealized component: the reference model, the selected
 * functions, and the component, interface and function names. All are fixed at construction and
 * read through getters. SearchManager uses the model and the selected functions to build a
 * model-based query.
 */
namespace com.selrorex.VSAddIn.AssetUserAddIn.Core
{
    using System;

	using com.selrorex.common.logging;
	using com.selrorex.logidex.plugins.core;

	using java.util;

	using com.selrorex.external.library;


	public class SearchByICStructure
	{

		private ReferenceModel refModel;
		private ArrayList funcs;
		private String ICName;
		private String iName;
		private String fName;

        public SearchByICStructure(ReferenceModel refModel, ArrayList funcs, String ICName, String iName, String fName)
		{
			this.refModel = refModel;
			this.funcs = funcs;
			this.ICName = ICName;
			this.iName = iName;
			this.fName = fName;
		}
	
		public ReferenceModel getRefModel() { return refModel; }
		public ArrayList getSelectedFunctions() { return funcs; }
		public String getICName() { return ICName; }
		public String getIName() { return iName; }
		public String getFName() { return fName; }
	}
}
