/*
 * Static helper that creates asset tree nodes through a factory. The factory is fetched from the
 * application service on first use and then cached for every later call.
 */
using System;
using System.Runtime.CompilerServices;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using com.selrorex.common.logging;

namespace com.selrorex.logidex.plugins.core
{
	public class AssetTreeNodeBuilder
	{
		private static Logger logger = Logger.getLogger(typeof(AssetTreeNodeBuilder).FullName);

		/// <summary>
		/// Taken from the registered application service on first use.
		/// </summary>
		private static IAssetTreeNodeFactory factory = null;

		private static IAssetTreeNodeFactory getFactory()
		{
			// The lookup runs only while the cached field is null; after that, every call reuses
			// the same factory.
			if (factory == null)
			{
				factory = ((com.selrorex.logidex.plugins.core.services.IApplicationService) com.selrorex.logidex.plugins.core.services.PluginServices.getService(com.selrorex.logidex.plugins.core.services.ServicesConstants.IApplicationService_ID)).getAssetTreeNodeFactory();
			}
			return factory;
		}

		public static IAssetTreeNode createNode()
		{
			IAssetTreeNode node = getFactory().createNode();
			return node;
		}

		public static IAssetTreeNode createNode(Object userData, System.Int32 type)
		{
			return getFactory().createNode(userData, type);
		}

		/// <summary>
		/// Builds the node through the parameterless factory method and sets the user data
		/// afterwards. When the factory returns null, null is returned and no data is set.
		/// </summary>
		public static IAssetTreeNode createNode(Object userData)
		{
			IAssetTreeNode newNode = createNode();
			if (newNode != null)
			{
				newNode.setUserData(userData);
			}
			return newNode;
		}

		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(32772)]
		public virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		[JavaFlags(32769)]
		public override System.String ToString()
		{
			System.String result = ObjectImpl.jloToString(this);
			return result;
		}
	}
}
