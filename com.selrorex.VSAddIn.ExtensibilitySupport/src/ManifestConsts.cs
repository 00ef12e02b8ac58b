/*
 * XML names read from manifests: the id and assembly-path attributes, and the extension element
 * that is looked for directly under the root.
 */
namespace com.selrorex.VSAddIn.ExtensibilitySupport
{
	public class ManifestConsts
	{
		public const string COPYRIGHT="Copyright (c) 2003,2004 SelroRex, Inc. All Rights Reserved.";

		public const string ATTR_ID="id";
		public const string ATTR_ASSEMBLY_PATH="assembly-path";

		public const string TAG_EXTENSION="extension";
		private ManifestConsts()
		{
		}
	}
}
