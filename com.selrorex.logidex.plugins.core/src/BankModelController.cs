using System;
using com.selrorex.common.logging;
using com.selrorex.external.library;
		
namespace com.selrorex.logidex.plugins.core
{
	/// <g:class xmlns:g="http://xml.gsfc.nasa.gov/doc/">
	/// <summary>
	/// ModelController, holds all the data about the models in the Bank
	/// </summary>
	public class ModelController
	{
		/// <summary>
		/// Single shared instance created eagerly when the class loads; the private constructor
		/// keeps it the only one.
		/// </summary>
		private static ModelController iv_instance = new ModelController();                 //singleton
		
		/// <summary>
		/// Keyed by the URN of each model's DRM, so adding a second model with the same URN
		/// replaces the first.
		/// </summary>
		private java.util.HashMap iv_models;  //list of IModels; can be DRM or a mock objects
		
		private static string iv_className = "ModelController";
		private static Logger iv_logger = Logger.getLogger(iv_className);
		
		private ModelController()
		{
			iv_models = new java.util.HashMap();
		}
		
		public static ModelController getInstance()
		{
			return iv_instance;
		}
		
		/// <summary>
		///  adds a ReferenceModel to the models that are "known" to the GUI
		/// </summary>
		virtual public void  addModel(IModel model)
		{
			if (iv_logger.isLoggable(com.selrorex.common.logging.Level.FINER))
				iv_logger.entering(iv_className, "addModel(IModel)");
			
			// Both model and its DRM must be non-null here, since the key is read from the DRM
			// before the put.
			iv_models.put(model.getDRM().getURN(), model);

			if (iv_logger.isLoggable(com.selrorex.common.logging.Level.INFO))
				iv_logger.info(iv_className, "addModel(IModel)", "Added model for " + model.getDRM().getName());
			
			if (iv_logger.isLoggable(com.selrorex.common.logging.Level.FINER))
				iv_logger.exiting(iv_className, "addModel(IModel)");
		}
		
		/// <summary>
		/// clears the cache of models
		/// </summary>
		virtual public void  clear()
		{
			iv_models.clear();
		}
		
		/// <summary>
		/// does the cache contain a model with the specified URN
		/// </summary>
		virtual public bool  hasModel(string urn)
		{
			return iv_models.containsKey(urn);
		}
		
		
		/// <summary>
		/// gets a model with the specific URN
		/// </summary>
		virtual public ReferenceModel getModelByURN(string urn)
		{
			// Walks the values instead of calling get, so the match is made on the DRM's current
			// URN rather than on the key it was stored under.
			java.util.Iterator itor = iv_models.values().iterator();
			
			while (itor.hasNext())
			{
				IModel model = ((IModel) itor.next());
				// Case-sensitive match; a null urn never matches and the method returns null.
				if (model.getDRM().getURN().Equals(urn))
					return model.getDRM();
			}
			// Null means no cached model has this URN, including when the cache is empty.
			return null;
		}
		
		/// <summary>
		/// gets a model with the specified name
		/// </summary>
		virtual public ReferenceModel getModelByName(string name)
		{
			java.util.Iterator itor = iv_models.values().iterator();
			
			while (itor.hasNext())
			{
				IModel model = ((IModel) itor.next());
				
				// Unlike the URN lookup, names match ignoring case, and the first match in map
				// order wins if two models share a name.
				if (model.getDRM().getName().Equals(name, StringComparison.OrdinalIgnoreCase))
					return model.getDRM();
			}
			return null;
		}
		
		
		
		
		/// <summary>
		/// Returns null when no model has the given DRM URN; otherwise the answer comes from the
		/// matching model, which may itself be null.
		/// </summary>
		virtual public System.String getPackageNameByIC(System.String drmURN, System.String icName)
		{
			
			java.util.Iterator itor = iv_models.values().iterator();
			
			while (itor.hasNext())
			{
				IModel model = ((IModel) itor.next());
				
				if (model.getDRM().getURN().Equals(drmURN))
					return model.getPackageNameByIC(icName);
			}
			return null;
		}
		
		virtual public com.selrorex.external.library.SelectedFunction getFunction(com.selrorex.external.library.ReferenceModel drm, System.String componentName, System.String interfaceName, System.String functionName)
		{
			
			// Direct key lookup, so drm must be non-null; a model not in the cache yields null
			// rather than an error.
			IModel model = ((IModel) iv_models.get(drm.getURN()));
			
			if (model != null)
				return model.getFunction(componentName, interfaceName, functionName);
			return null;
		}
		
		virtual public com.selrorex.external.library.SelectedFunction[] getFunctions(com.selrorex.external.library.ReferenceModel drm, System.String componentName, System.String interfaceName)
		{
			
			IModel model = ((IModel) iv_models.get(drm.getURN()));
			
			if (model != null)
				return model.getFunctions(componentName, interfaceName);
			return null;
		}
		
		virtual public com.selrorex.external.library.SelectedFunction[] getFunctions(com.selrorex.external.library.ReferenceModel drm, System.String componentName)
		{
			
			IModel model = ((IModel) iv_models.get(drm.getURN()));
			
			if (model != null)
				return model.getFunctions(componentName);
			return null;
		}
	}
}
