using System;

 using com.ms.vjsharp.lang;
using com.selrorex.external.library;
using com.selrorex.logidex.plugins.utility;
using com.selrorex.common.logging;

namespace com.selrorex.logidex.plugins.core.operations
{
	/// <summary> Operation class to obtain published asset from the library.</summary>
	public class LDO_GetPublishedAsset:ILibraryDispatcherOperation
	{
		public ILibraryDispatcher m_library;
		public com.selrorex.external.library.PublishedAsset m_asset;
		public com.selrorex.external.library.AssetLicense m_assetLicense;
		public System.String m_URN;
		private static System.String CLASS_NAME = "com.selrorex.logidex.plugins.core.operations.LDO_GetPublishedAsset";
		private static Logger logger = Logger.getLogger(CLASS_NAME);
		
		/// <returns> <code>PublishedAsset</code> object.
		/// </returns>
		public virtual com.selrorex.external.library.PublishedAsset getPublishedAsset()
		{
			// Null until the operation has fetched the asset for m_URN.
			return m_asset;
		}
		
		
		/// <summary> Public constructor.</summary>
		/// <param name="library">- an instance of <code>ILibraryDispatcher</code>
		/// </param>
		/// <param name="URN">- an instance of URN
		/// </param>
		public LDO_GetPublishedAsset(ILibraryDispatcher library, System.String URN)
		{
			// The URN names the asset to fetch; it is stored as given, with no format or null
			// check.
			m_library = library;
			m_URN = URN;
		}		
		/// <returns> <code>AssetLicense</code> object.
		/// </returns>
		public virtual com.selrorex.external.library.AssetLicense getAssetLicense()
		{
			// The license is kept apart from the asset and is null until set.
			return m_assetLicense;
		}
		
		public new virtual System.Object MemberwiseClone()
		{
			// Shallow copy: the clone shares the asset and license references with this instance.
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
public override System.String ToString()
		{
			return ObjectImpl.jloToString(this);
		}

		/// <summary> Reads the published asset for the user and the project's license for it.</summary>
		public virtual void  execute()
		{
			try
			{
				m_asset = m_library.getILibraryAPI().getPublishedAsset(m_URN, m_library.getUser());
				m_assetLicense = m_library.getILibraryAPI().getAssetLicense(m_library.getLibraryIdentifier().getLibraryId(), m_library.getLibraryProject().getURN(), m_URN);
			}
			catch (java.lang.Exception e)
			{
				throw new LibraryException(e);
			}
		}
	}
}
