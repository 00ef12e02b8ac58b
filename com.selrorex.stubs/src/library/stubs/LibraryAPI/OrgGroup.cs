/*
 * Serializable organizational group. XmlInclude of Project lets an OrgGroup slot carry a Project.
 * The parent, owner and profile are held as strings, while reference models, asset views and
 * associations are nested object arrays. The templates map is sent as HashPair entries, and the
 * bool fields are always written.
 */
namespace com.selrorex.library.stubs.LibraryAPI
{
	/// <summary>An organizational group; a Project is a group with its flag set.</summary>
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(Project))]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.selrorex.com/types")]
	public class OrgGroup : Entity
	{
		/// <summary>
		/// Like every bool here, this has no nil form and defaults to false when absent from the
		/// XML.
		/// </summary>
		public bool AssetViewsChanged;

		public bool AssociationsChanged;

		[System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
		public System.String mDescription;

		[System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
		public System.String mProfile;

		[System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
		public System.String mParent;

		public bool mProjectFlag;

		[System.Xml.Serialization.XmlArrayAttribute(IsNullable = true)]
		public ReferenceModel[] mDrms;

		[System.Xml.Serialization.XmlArrayAttribute(IsNullable = true)]
		public AssetView[] mAssetViews;

		[System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
		public System.String mOwner;

		[System.Xml.Serialization.XmlArrayAttribute(IsNullable = true)]
		public OrgGroupAssociation[] mOGAs;

		public bool mAcquisitionApprovalRequired;

		[System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
		public System.String mDefaultPublishTemplate;

		/// <summary>
		/// One HashPair per map entry, with the key in iv_key and the value in iv_value.
		/// </summary>
		[System.Xml.Serialization.XmlArrayAttribute(IsNullable = true)]
		public HashPair[] mDirectlyContainedTemplates;

		public OrgGroup()
		{
		}
	}
}
