/*
 * Wraps one AssetArtifact as a library item and keeps the owning asset ID and dispatcher next to
 * it. The artifact's ID serves as the item's URN and its name as the display title. The artifact's
 * type code decides which of the by-value, by-description and by-reference checks is true. A
 * source file name can be stored alongside and read back.
 */
namespace com.selrorex.logidex.plugins.core
{
	using com.ms.vjsharp.cor;
	using PropertyAttributes = System.Reflection.PropertyAttributes;
	using EditorBrowsableAttribute = System.ComponentModel.EditorBrowsableAttribute;
	using EditorBrowsableState = System.ComponentModel.EditorBrowsableState;
	using ObjectImpl = com.ms.vjsharp.lang.ObjectImpl;
	using StringImpl = com.ms.vjsharp.lang.StringImpl;
	using AssetArtifact = com.selrorex.external.library.AssetArtifact;

	[JavaInterfaces("2;com/selrorex/logidex/plugins/core/IWrapper;com/selrorex/logidex/plugins/core/ILibraryItem;")]
	public class AssetArtifactWrapper : IWrapper, ILibraryItem
	{
		private ILibraryDispatcher m_library;

		private string m_assetID;

		private AssetArtifact m_assetArtifact;

		private string m_sourceFileName;

		/// <summary>
		/// The artifact must not be null, because getURN, getDisplayTitle and the three type checks
		/// all dereference it.
		/// </summary>
		public AssetArtifactWrapper(AssetArtifact assetArtifact, string assetID, ILibraryDispatcher library)
		{
			this.m_assetArtifact = assetArtifact;
			m_library = library;
			this.m_assetID = assetID;
		}

		public virtual void setSourceFilename(string name)
		{
			this.m_sourceFileName = name;
		}

		public virtual string getSourceFilename()
		{
			return this.m_sourceFileName;
		}

		public virtual AssetArtifact getAssetArtifact()
		{
			return this.m_assetArtifact;
		}

		public virtual string getAssetID()
		{
			return this.m_assetID;
		}

		public virtual ILibraryDispatcher getLibrary()
		{
			return m_library;
		}

		public virtual void setLibrary(ILibraryDispatcher library)
		{
			m_library = library;
		}

        /// <summary> 
        /// {@inheritDoc} 
        /// </summary> 
		public virtual string getURN()
		{
			return this.m_assetArtifact.getId();
		}

        /// <summary> 
        /// {@inheritDoc} 
        /// </summary> 
		public virtual string getDisplayTitle()
		{
			return this.m_assetArtifact.getName();
		}

        /// <summary> 
        /// {@inheritDoc} 
        /// </summary> 
		public virtual string getDisplayImage()
		{
			// Returns an empty image name, so no icon is given for artifacts here.
			return "";
		}

		/// <summary>
		/// True only for artifact type 3. Together with isByValue (type 1) and isByDescription
		/// (type 2), at most one of the three checks holds. A type outside 1 to 3 makes all three
		/// false.
		/// </summary>
		public virtual bool isByReference()
		{
			int num;
			if (this.m_assetArtifact.getArtifactType() == 3)
			{
				num = 1;
			}
			else
			{
				num = 0;
			}
			return num != 0;
		}

		/// <summary>
		/// True only when the artifact type is 2.
		/// </summary>
		public virtual bool isByDescription()
		{
			int num;
			if (this.m_assetArtifact.getArtifactType() == 2)
			{
				num = 1;
			}
			else
			{
				num = 0;
			}
			return num != 0;
		}

		/// <summary>
		/// True only when the artifact type is 1.
		/// </summary>
		public virtual bool isByValue()
		{
			int num;
			if (this.m_assetArtifact.getArtifactType() == 1)
			{
				num = 1;
			}
			else
			{
				num = 0;
			}
			return num != 0;
		}

		/// <summary>
		/// Calls ObjectImpl.clone on this object, then returns the runtime's shallow
		/// MemberwiseClone.
		/// </summary>
		[JavaFlags(32772)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		[JavaFlags(32769)]
		public override string ToString()
		{
			return ObjectImpl.jloToString(this);
		}
	}
}
