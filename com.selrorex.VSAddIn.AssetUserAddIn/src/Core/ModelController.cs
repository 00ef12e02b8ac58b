/*
 * Keeps one registry, shared by the whole process, of loaded reference models. Each model is
 * paired with its XML document and keyed by the model's URN. Callers register a model with
 * addModel and then query the stored document with XPath. GetPackageNameByIC finds the element
 * that encloses a named component. getFunctions turns the function elements under a component,
 * optionally narrowed by interface and function name, into SelectedFunction entries. The single
 * instance is created eagerly and reached through getInstance, and Clear drops every registered
 * model.
 */
using java.lang;
namespace com.selrorex.VSAddIn.AssetUserAddIn.Core
{
	using System;
	using System.Xml;
	using System.Collections;
	using System.Windows.Forms;

    using com.selrorex.common.logging;
	using com.selrorex.logidex.plugins.core;
	using java.io;
	using java.text;
	using java.util;


	using LOGIDEXOPTIONPAGELib;
	using com.selrorex.external.library;


	/// <summary>
	/// Simple utility class that keeps the loaded reference models and their XML documents.
	/// </summary>
	public class ModelController
	{
		public const String COPYRIGHT   = "Copyright (c) 2003 SelroRex, Inc. All Rights Reserved.";

		/// <summary>
		/// Created when the class is first used, so getInstance never returns null.
		/// </summary>
		private static ModelController INSTANCE = new ModelController();

		#region Model Wrapper
		/// <summary>
		/// Pairs a model with the XML document its queries are run against.
		/// </summary>
		private class ModelWrapper 
		{
			public readonly ReferenceModelItem Model;
			public readonly XmlDocument Doc;

			public ModelWrapper(ReferenceModelItem Model, XmlDocument Doc) 
			{
				this.Model = Model;
				this.Doc = Doc;
			}
		}
		#endregion

		/*
		 * Element and Attribute name
		 */
		private const String TAG_PACKAGE = "package";
		private const String TAG_COMPONENT = "component";
		private const String TAG_INTERFACE = "interface";
		private const String TAG_FUNCTION = "function";
		private const String TAG_DRM = "drm";
		private const String TAG_PARAM = "parm";
		private const String ATTRIBUTE_NAME = "name";
		private const String ATTRIBUTE_TYPE = "type";
		private const String ATTRIBUTE_RETURN = "return";

        private static String CLASS_NAME = "ModelController";
        private static Logger logger = Logger.getLogger(CLASS_NAME);

		/// <summary>
		/// Maps a URN string to its ModelWrapper.
		/// </summary>
		private System.Collections.Hashtable models = new System.Collections.Hashtable();

		private ModelController() 
		{

		}

        public static ModelController getInstance()
		{
			return INSTANCE;
		}
	
	
		public void addModel(ReferenceModelItem Model, XmlDocument Doc) 
		{
			ModelWrapper model = new ModelWrapper(Model, Doc);
			// Hashtable.Add throws ArgumentException when the URN is already present, so each
			// model can be added only once until Clear is called.
			models.Add(Model.getURN(), model);
		}

		public bool hasModel(String urn) 
		{
			return models.Contains(urn);
		}

		public ReferenceModelItem GetModel(String urn) 
		{
			// The Hashtable indexer yields null for an unknown key, so an unregistered URN returns
			// null instead of throwing.
			ModelWrapper model = (ModelWrapper)models[urn];
			if (model != null) 
			{
				return model.Model;
			}
			return null;
		}

		public void Clear() 
		{
			models.Clear();
		}

		public String GetPackageNameByIC(String drmURN, String icName) 
		{
			ModelWrapper wrapper = (ModelWrapper)models[drmURN];
			if (wrapper != null) 
			{
				XmlDocument doc = wrapper.Doc;
				// For icName "Foo" the selector is //component[@name='Foo']. SelectSingleNode
				// takes the first match in document order.
				String selector = "//" + TAG_COMPONENT + "[@name='" + icName + "']";
				XmlNode node = doc.SelectSingleNode(selector);
				if (node != null) 
				{
					// The component's parent element is taken as its package, and that element's
					// name attribute is returned.
					XmlNode par = node.ParentNode;
					if (par != null) 
					{
						return par.Attributes[ATTRIBUTE_NAME].Value;
					}
				}
			}
			return null;
		}


		public java.util.ArrayList getFunctions(ReferenceModelItem drm, String componentName, String interfaceName, String functionName) 
		{
			ModelWrapper wrapper = (ModelWrapper)models[drm.getURN()];
			if (wrapper != null) 
			{
				XmlDocument doc = wrapper.Doc;
				// With componentName "C", interfaceName null and functionName "f", the finished
				// selector is //component[@name='C']/interface/function[@name='f']. A null name
				// leaves that step unfiltered.
				String selector = "//" + TAG_COMPONENT + "[@name='" + componentName + "']/";
				if (interfaceName == null) 
				{
					selector += TAG_INTERFACE + "/";
				} 
				else 
				{
					selector += TAG_INTERFACE + "[@name='" + interfaceName + "']/";
				}
				if (functionName == null) 
				{
					selector += TAG_FUNCTION;
				} 
				else 
				{
					selector += TAG_FUNCTION + "[@name='" + functionName + "']";
				}
				XmlNodeList nodes = doc.SelectNodes(selector);

				java.util.ArrayList functions = new java.util.ArrayList();

				for (int i = 0, n = nodes.Count; i < n; i++) 
				{
					XmlNode node = nodes[i];
					SelectedFunction sel = new SelectedFunction();
					sel.setName(node.Attributes[ATTRIBUTE_NAME].Value);
					sel.setICName(componentName);
					if (interfaceName != null) 
					{
						sel.setICInterfaceName(interfaceName);
					} 
					else 
					{
						// When no interface name was given, each function reads it from its parent
						// interface through ../@name.
						String temp = "../@" + ATTRIBUTE_NAME;
						XmlNode parAtt = node.SelectSingleNode(temp);
						if (parAtt != null) 
						{
							sel.setICInterfaceName(parAtt.Value);
						}
					}
					// Every entry gets the same weight of 5 and the URN of the model it came from.
					sel.setWeight(5);
					sel.setDRMURN(drm.getURN());

					functions.add(sel);

				}
				// The list is empty when nothing matches. The method returns null only when the
				// model's URN is not registered.
				return functions;
			}
			return null;
		}
	
    
	}
}
