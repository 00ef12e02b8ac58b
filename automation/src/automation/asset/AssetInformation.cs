using java.lang;
using com.selrorex.external.assetsource;

namespace com.selrorex.automation.asset
{
	/**
	 * This class is an asset's name and version identification.  Clients who want
	 * to identify an asset can ask it to give an instance of this class.  The
	 * client can then interrogate the object for detailed information including
	 * the asset's name and version. 
	 */
	public class AssetInformation
	{
		public static string COPYRIGHT = "Copyright (c) 1999, 2003 SelroRex, Inc. All Rights Reserved.";
		
		public AssetIdentifier iv_assetIdentifier;	// the asset's identifier.
		private const long serialVersionUID = 1893052105358853373L;
	
		/**
		 * Return the asset name represented by this object.
		 */
		public virtual string getName()
		{
			// Every getter delegates to the identifier without a null check, so an instance built
			// with a null identifier throws on any call.
			return iv_assetIdentifier.getAssetName();
		}

		public virtual string getVersion()
		{
			return iv_assetIdentifier.getAssetVersion();
		}

		public virtual string getId()
		{
			return iv_assetIdentifier.getAssetId();
		}

		public virtual string getType()
		{
			return iv_assetIdentifier.getAssetType();
		}

		public virtual string getDescription()
		{
			return iv_assetIdentifier.getAssetDescription();
		}

		public AssetInformation(AssetIdentifier assetIdentifier)
		{
			// init() clears the identifier before assignment, so the stored value is always the
			// one passed in, even if it is null.
			init();
			iv_assetIdentifier = assetIdentifier;
		}
	
		public virtual string getState()
		{
			return iv_assetIdentifier.getAssetState();
		}

		public virtual string getLockedBy()
		{
			return iv_assetIdentifier.getLockedBy();
		}
	
		public override string ToString()
		{
			// The result spans two lines: name, version and type first, then id, lock holder and
			// state after the embedded newline.
			return new StringBuffer().append("Name ").append(getName())
				.append(", Version ").append(getVersion())
				.append(", Type ").append(getType())
				.append("\nId ").append(getId())
				.append(" , Locked By ").append(getLockedBy())
				.append(" , State ").append(getState())
				.ToString();
		}

		private void init()
		{
			iv_assetIdentifier = null;
		}

		/// <summary>
		/// Re-exposes the protected shallow copy publicly; the clone shares the same identifier
		/// object rather than a copy of it.
		/// </summary>
		public new virtual object MemberwiseClone()
		{
			return base.MemberwiseClone();
		}
	}
}
