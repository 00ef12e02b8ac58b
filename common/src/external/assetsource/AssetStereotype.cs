using com.selrorex.common;
using com.selrorex.common.metadata.asset;
using java.util;

namespace com.selrorex.external.assetsource
{
	/**
	 * A stereotype for an asset in an asset source.
	 */
	public class AssetStereotype : java.io.Serializable
	{
		public static readonly string	COPYRIGHT	= "Copyright 2002 Example Corp.  All rights reserved.";

		private const long	serialVersionUID	= -3852599735330593742L;

		public string			iv_description;

		public string			iv_name;

		public ClassifierCriteria[]	iv_classifierCriteria;

		public string			iv_libraryId;

		public AssetStereotype()
		{
		}

		/**
		 * Gets the formatted documentation for this stereotype.
		 *
		 * @return the documentation for this stereotype.
		 */
		public virtual string getClassifierCriteriaDoc()
		{
			return null;
		}

		/**
		 * Create an asset stereotype populated with default values.
		 *
		 * @param libraryId The asset source that owns this stereotype.
		 * @param stereotype The name of the base (builtin) asset stereotype
		 */
		public AssetStereotype(string libraryId, string stereotype)
		{
			iv_libraryId = libraryId;
			// The name is taken from the base stereotype argument.
			iv_name = stereotype;
			iv_classifierCriteria = null;
		}

		/**
		 * Gets a collection of classifier criteria corresponding to the classifiers applicable to this stereotype.
		 *
		 * @return a collection of classifier criteria. The objects within the collection are of type ClassifierCriteria.
		 */
		public virtual Collection getClassifierCriteria()
		{
			// The criteria array is handed to CommonUtils as a list; null handling is left to that
			// helper.
			CommonUtils utils = CommonUtils.create();
			return utils.toList(iv_classifierCriteria);
		}

		/**
		 * Create an asset stereotype populated with the provided values.
		 *
		 * @param libraryId The library id.
		 * @param name The name of the stereotype.
		 * @param description A description of the stereotype.
		 * @param classifierCriteria A ArrayList of ClassifierCriteria instances corresponding to the classifier criteria applicable to this
		 *          stereotype. ClassifierCriteria are shared between stereotypes of the same asset source.
		 */
		public AssetStereotype(string libraryId, string name, string description, ArrayList classifierCriteria)
		{
			iv_libraryId = libraryId;
			iv_name = name;
			iv_description = description;
			setClassifierCriteria(classifierCriteria);
		}

		/**
		 * Returns the description.
		 * @return String
		 */
		public virtual string getDescription()
		{
			return iv_description;
		}

		/**
		 * Sets the description.
		 * @param description The description to set
		 */
		public virtual void setDescription(string description)
		{
			iv_description = description;
		}

		/**
		 * Gets the library id.
		 *
		 * @return the library id.
		 */
		public virtual string getLibraryId()
		{
			return iv_libraryId;
		}

		/**
		 * Gets the name.
		 *
		 * @return the name.
		 */
		public virtual string getName()
		{
			return iv_name;
		}

		/*
		 * Equals
		 */
		public override bool Equals(object obj)
		{
			if (!(obj is AssetStereotype)) {
				return false;
			}
			AssetStereotype stereotype = (AssetStereotype) obj;
			// Library id and name are compared with Equals on this instance's fields, so both must
			// be non-null on the receiver.
			return ((iv_libraryId.Equals(stereotype.getLibraryId()))
				&& (iv_name.Equals(stereotype.getName()))
				&& (Helper.equal(iv_description , stereotype.getDescription()))
				&& (Helper.equal(getClassifierCriteria() , stereotype.getClassifierCriteria())));
		}

		/*
		 * Overrides hashCode so that the HashMap works properly
		 */
		public override int GetHashCode()
		{
			// Only the name feeds the hash, keeping it consistent with Equals, which always
			// requires equal names.
			return com.ms.vjsharp.lang.StringImpl.hashCode(iv_name);
		}

		/*
		 * ToString
		 */
		public override string ToString()
		{
			return new java.lang.StringBuffer()
				.append("AssetStereotype:\n")
				.append("Library Id = ").append(iv_libraryId)
				.append("\nName = ").append(iv_name)
				.append("\nDescription = ").append(iv_description)
				.append("\nClassifier Criteria = ").append(iv_classifierCriteria)
				.ToString();
		}

		/**
		 * @param classifierCriteria
		 */
		public virtual void setClassifierCriteria(ArrayList classifierCriteria)
		{
			// The target array is sized from the list, so a null list throws here rather than
			// leaving the criteria null.
			this.iv_classifierCriteria = (ClassifierCriteria [])Helper.toArray(classifierCriteria, new ClassifierCriteria[classifierCriteria.size()]);
		}

		/**
		 * @param libraryId
		 */
		public virtual void setLibraryId(string libraryId)
		{
			iv_libraryId = libraryId;
		}

		/**
		 * @param name
		 */
		public virtual void setName(string name)
		{
			iv_name = name;
		}

		/**
		 * Determines if a given asset complies with this stereotype
		 *
		 * @param assetmetadata The asset to check..
		 * @return true, if the asset complies with the stereotype
		 */
		public virtual bool complies(AssetMetadata assetmetadata)
		{
			// A stereotype with no criteria at all accepts every asset.
			if (iv_classifierCriteria == null) {
				return true;
			}

			// Criteria are checked in array order and the first failing one ends the check.
			for (int i = 0; i < iv_classifierCriteria.Length; i++) {
				ClassifierCriteria criteria = iv_classifierCriteria[i];
				// Criteria with nothing selected (or no range bounds) impose no restriction and
				// are skipped.
				if (criteria.containsValues()) {
					string criteriaName = criteria.getName();
					Vector assetValues = assetmetadata.getClassifiers(criteriaName);
					// A constrained classifier that the asset does not carry at all fails
					// compliance.
					if (assetValues.isEmpty()) {
						return false; // criteria not satisifed, fail
					}

					// Every value the asset holds for this classifier must be selected; one
					// unselected value fails the whole stereotype.
					for (Enumeration e1 = assetValues.elements(); e1.hasMoreElements();) {
						Classifier assetValue = (Classifier) e1.nextElement();
						if (!criteria.isSelectedValue(assetValue.getValue())) {
							return false; // criteria not satisifed, fail
						}
					}
				}
			}
			return true;
		}

		/**
		 * Adds the provided <code>ClassifierCriteria</code> to this asset stereotype.
		 * @param classifierCriteria The classifier criteria to add
		 */
		public virtual void addClassifierCriteria(ClassifierCriteria classifierCriteria)
		{
			// A null criteria array is treated as empty, so the first add yields a one-element
			// array.
			int count = (iv_classifierCriteria == null) ? 0 : iv_classifierCriteria.Length;
			// The array is rebuilt one slot larger on each add, e.g. 3 criteria become a new array
			// of 4 with the added one at index 3.
			ClassifierCriteria[] newCriteriaList = new ClassifierCriteria[count + 1];
			for (int i = 0; i < count; i++) {
				newCriteriaList[i] = iv_classifierCriteria[i];
			}
			newCriteriaList[count] = classifierCriteria;
			iv_classifierCriteria = newCriteriaList;
		}

		/*
		 * Clone
		 */
		public new virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
