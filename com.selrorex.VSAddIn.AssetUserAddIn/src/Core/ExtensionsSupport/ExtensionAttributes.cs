using System;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Core.ExtensionsSupport
{

    /// <summary>
    /// Contains definition of the extensions attributes used by the add-in
    /// </summary>
    public class ExtensionAttributes
    {    
		/// <summary>
		/// Extension attibutes associated with extension point 
		/// com.selrorex.VSAddInPlugin.ArtifactCategory
		/// </summary>
		public const String EXT_ID = "id";
		/// <summary>
		/// Several extension points share the attribute names id, class and description;
		/// ExtensionsRegistry mostly uses string literals rather than these constants.
		/// </summary>
		public const String EXT_DESCRIPTION = "description";
		public const String EXT_IMPORTWIZARD = "importWizard";
		public const String EXT_ICON = "icon";
		public const String EXT_ISDEFAULT = "default";
		/// <summary>
		/// The spelling "containtment" matches the attribute that ExtensionsRegistry reads, so it
		/// must not be corrected on one side only.
		/// </summary>
		public const String EXT_CONTAINTMENT = "containtment";
		public const String EXT_FINISH_AFTER_TYPE_SELECTION = "finishAfterTypeSelection";
		public const String EXT_CLASS = "class"; 

		/// <summary>
		/// Extension attibutes associated with extension point 
		/// com.selrorex.VSAddIn.AssetUserAddIn.ProtocolHandler
		/// </summary>
		public const String PH_PROTOCOL = "protocol";
		public const String PH_CLASS = "class";
		public const String PH_DESCRIPTION = "description";


		/// <summary>
		/// Extension attibutes associated with extension point 
		/// com.selrorex.VSAddIn.AssetUserAddIn.ArtifactEditor.DropExtension
		/// </summary>
		public const String AAE_ID = "id";
		public const String AAE_CLASS = "class";
		public const String AAE_EXCLUSIVE = "exclusive";
		public const String AAE_SUPPORTED_FORMAT = "supportedFormat";


		/// <summary>
		/// Extension attibutes associated with extension point 
		/// com.selrorex.VSAddIn.AssetUserAddIn.CaptureWizard.Artifact
		/// </summary>
		public const String CWA_CLASS = "class";
		public const String CWA_ID = "id";
		/// <summary>
		/// A missing or non-numeric priority makes ExtensionsRegistry use int.MaxValue.
		/// </summary>
		public const String CWA_PRIORITY = "priority";


		/// <summary>
		/// Extension attibutes associated with extension point 
		/// com.selrorex.VSAddIn.AssetUserAddIn.Wizards.ICaptureContributor
		/// </summary>
		public const String CWC_RESOURCE_TO_CAPTURE = "resourceToCapture";


        //this class should not be instantiated by external clients
        private ExtensionAttributes()
        {
        }
    }
}
