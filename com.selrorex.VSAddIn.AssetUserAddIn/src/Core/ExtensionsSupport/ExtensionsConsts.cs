using System;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Core.ExtensionsSupport
{
    /// <summary>
    /// Contains definition of the extensions constants used by the add-in
    /// </summary>
    public class ExtensionsConsts
    {  
        /// <summary>Copyright statement.</summary>
        public const String COPYRIGHT = "Copyright (c) 2003 SelroRex, Inc. All Rights Reserved.";
		
		/// <summary>
		/// Extension bundle names
		/// </summary>
		public const String ARTIFACT_CATEGORY = "com.selrorex.VSAddIn.AssetUserAddIn.ArtifactCategory";
		/// <summary>
		/// These are the keys passed to GetConfigurationElementsFor; each one must match the
		/// extension point id that plug-ins declare.
		/// </summary>
		public const String PROTOCOL_HANDLER = "com.selrorex.VSAddIn.AssetUserAddIn.ProtocolHandler";
		public const String ARTIFACT_EDITOR_DROP_EXTENSION = "com.selrorex.VSAddIn.AssetUserAddIn.ArtifactEditor.DropExtension";
		public const String CAPTURE_WIZARD_ARTIFACT = "com.selrorex.VSAddIn.AssetUserAddIn.CaptureWizard.Artifact";
		public const String CAPTURE_WIZARD_CONTRIBUTOR = "com.selrorex.VSAddIn.AssetUserAddIn.Wizards.ICaptureContributor";

        //this class should not be instantiated by external clients
        private ExtensionsConsts()
        {
        }
    }
}
