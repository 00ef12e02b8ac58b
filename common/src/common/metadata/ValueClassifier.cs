using System;
using com.ms.vjsharp.lang;
using System.ComponentModel;

namespace com.selrorex.common.metadata
{
	/// <summary>
	/// Indicates the nature or source of an attribute's value or element's value.
	/// </summary>
	/// <remarks>
	/// <para>
	/// Indicates the nature or source of an attribute's value or element's value.
	/// note that the default xml data only supports two classifiers: ENUMERATION
	/// and FREE_FORM.
	/// (used with elementInfo.xsd/attributeInfo.xsd which use ValueClassifier.xsd)
	/// </para>
	/// </remarks>
	[Serializable()]
	public partial class ValueClassifier : System.ICloneable
	{
		//*********************************************************************
		// methods.
		//*********************************************************************
		
		public  virtual bool equals(ValueClassifier valueClassifier)
		{
			// Compares names only. The argument must be non-null, and so must this object's name.
			return name.Equals(valueClassifier.getName());
		}
		
		public override System.String ToString()
		{
			return name;
		}
		
		public ValueClassifier(System.String name)
		{
			InitBlock();
			this.name = name;
		}
		
		public virtual System.String getName()
		{
			return name;
		}
		
		/// <summary>
		/// Compares ValueClassifier objects using the name.
		/// </summary>
		/// <remarks>
		/// Compares ValueClassifier objects using the name.
		/// </remarks>
		/// <param name="obj">
		/// Object to compare against.
		/// </param>
		/// <returns>
		/// True if obj is a ValueClassifier with the same name.
		/// </returns>
		public  override bool Equals(System.Object obj)
		{
			// Equality is decided by name alone, and a non-ValueClassifier argument, including
			// null, gives false.
			if (!(obj is ValueClassifier))
				return false;
			ValueClassifier that = (ValueClassifier) obj;
			return (name.Equals(that.getName()));
		}
		
		public  override int GetHashCode()
		{
			// The hash uses the same name that Equals compares, so equal classifiers hash the
			// same.
			return StringImpl.hashCode(name); //hashCode() for our object
		}
		
        /// <summary>
        /// Gets copy of this object
        /// </summary>
        public virtual object MemberwiseClone()
        {
            // This hides object.MemberwiseClone and returns a new classifier with the same name.
            return copy();
        }

        /// <summary>
        /// Gets copy of this object
        /// </summary>
        object System.ICloneable.Clone()
        {
            return MemberwiseClone();
        }

		public virtual ValueClassifier copy()
		{
			// Name is the only state held, so a copy with the same name is equal to the original
			// under Equals.
			ValueClassifier newValueClassifier = new ValueClassifier(name);
			return newValueClassifier;
		}
		
		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		private void  InitBlock()
		{
			// Unless a name is given, the classifier is named "free-form". The constructor
			// overwrites this default right away.
			name = "free-form";
		}
	}
}
