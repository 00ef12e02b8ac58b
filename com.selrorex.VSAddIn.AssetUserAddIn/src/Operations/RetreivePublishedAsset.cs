/*
 * Fetches the published form of one asset from the library API, by URN and the dispatcher's user.
 * Unlike the other operations here, Run has no try block or status event. Any exception from the
 * dispatcher or API goes straight to the caller, and GetPublishedAsset returns null until a Run
 * completes.
 */
namespace com.selrorex.VSAddIn.AssetUserAddIn.Operations
{
	using System;
	using com.selrorex.common.logging;
	using Core = com.selrorex.VSAddIn.AssetUserAddIn.Core;
	using com.selrorex.external.library;
    using com.selrorex.logidex.plugins.core;
    using com.selrorex.logidex.plugins.core.operations;
	using ResourceManagers = com.selrorex.VSAddIn.AssetUserAddIn.Core.ResourceManagers;
	
	public class RetreivePublishedAsset
	{
		new private static String CLASS_NAME = "RetreivePublishedAsset";
		private static Logger logger = Logger.getLogger(CLASS_NAME);

		public const String COPYRIGHT = 
			"Copyright (c) 2003 Example Software, Inc. All Rights Reserved.";
		private ILibraryDispatcher m_lib;
		private String m_assetURN;
		private PublishedAsset m_publishedAsset = null;

		public RetreivePublishedAsset(ILibraryDispatcher lib, string assetURN)
		{
			m_lib = lib;
			m_assetURN = assetURN;
		}
		public void Run()
		{
			m_publishedAsset = m_lib.getILibraryAPI().getPublishedAsset(m_assetURN,  
				m_lib.getUser());
		}

		public PublishedAsset GetPublishedAsset()
		{
			return m_publishedAsset;
		}
	}
}
