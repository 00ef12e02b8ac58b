/*
 * Serializable entity with a description, criteria, scoring parameters and the classifiers to sort
 * by.
 */
namespace com.selrorex.library.stubs.LibraryAPI
{
	/// <summary>An asset profile: sort classifiers, non-functional requirements and scoring parameters.</summary>
	[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.selrorex.com/types")]
	public class Profile : Entity
	{
		[System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
		public System.String mDescription;

		[System.Xml.Serialization.XmlArrayAttribute(IsNullable = true)]
		public ClassifierCriteria[] mNFRs;

		[System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
		public ScoringParameters mScoringParameters;

		/// <summary>
		/// Classifier names as strings; serialization keeps the array order.
		/// </summary>
		[System.Xml.Serialization.XmlArrayAttribute(IsNullable = true)]
		public System.String[] mSortClassifiers;

		public Profile()
		{
		}
	}
}
