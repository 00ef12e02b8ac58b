using System;
using System.ComponentModel;
using com.ms.vjsharp.lang;
namespace com.selrorex.common.metadata.asset
{
	/// <summary> Represents the enumerated Containment types associated with 
	/// type class artifacts. Corresponding strings for each constant:
	///  BY_VALUE     = "by-value",
	///  BY_REFERENCE = "by-reference",
	///  BY_DESCRIPTION  = "by-description";
	/// 
	/// </summary>
	public class Containment : System.Object
	{
		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static System.String COPYRIGHT;
		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static System.String TYPE_BY_VALUE = "by-value";
		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static System.String TYPE_BY_DESCRIPTION = "by-description";
		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static System.String TYPE_BY_REFERENCE = "by-reference";
		public static Containment BY_VALUE = new Containment("by-value");
		public static Containment BY_REFERENCE = new Containment("by-reference");
		public static Containment BY_DESCRIPTION = new Containment("by-description");
		public static Containment UNSPECIFIED = new Containment("");
		private System.String value;
		
		/// <summary> Protected constructor.</summary>
		[com.ms.vjsharp.cor.JavaFlags(4)]
		public Containment(System.String value)
		{
			Containment enclosingInstance = this;
			enclosingInstance.assignFinalFields();
			this.value = value;
		}
		
		/// <summary> Gets containment based on string value.</summary>
		/// <param name="value">one of the three static strings: by-value, by-reference, 
		/// or by-description.
		/// </param>
		/// <returns> containment type.
		/// </returns>
		/// <exception> MetadataValueNotAllowedException </exception>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/selrorex/common/metadata/MetadataValueNotAllowedException;")]
		public static Containment getContainment(System.String value)
		{
			// Matching is case-sensitive; null and empty mean unspecified, anything else is
			// rejected.
			if (Helper.equal(value, "by-value"))
			{
				return BY_VALUE;
			}
			else if (Helper.equal(value, "by-reference"))
			{
				return BY_REFERENCE;
			}
			else if (Helper.equal(value, "by-description"))
			{
				return BY_DESCRIPTION;
			}
			else if (value == null || value.Length == 0)
			{
				return UNSPECIFIED;
			}
			throw new MetadataValueNotAllowedException("Invalid value '" + value + "' for artifact containment." + "  Must be one of '" + "by-value" + "', '" + "by-reference" + "', '" + "by-description" + "'.");
		}
		
		/// <summary> Indicates whether other object is equal to this one.
		/// 
		/// </summary>
		/// <param name="containment">the other object.
		/// </param>
		/// <returns> <code>true</code> if the Containment objects are equal.
		/// </returns>
		public virtual bool equals(Containment containment)
		{
			// Compares by string value, so a copy equals the shared constant it was made from.
			if (containment == null)
			{
				return false;
			}
			return Helper.equal(value, containment.value);
		}
		
		/// <summary> Returns string representation</summary>
		public override System.String ToString()
		{
			return value;
		}
		
		/// <summary> Copy constructor</summary>
		public Containment(Containment containment)
		{
			Containment enclosingInstance = this;
			enclosingInstance.assignFinalFields();
			value = containment.getValue();
		}
		
		
		/// <summary> Returns value</summary>
		public virtual System.String getValue()
		{
			return value;
		}
		
		/// <summary> Returns whether containment is valid</summary>
		public static bool isValidContainment(System.String containment)
		{
			// Unlike getContainment this rejects empty and throws on null.
			return containment.Equals("by-value") || containment.Equals("by-reference") || containment.Equals("by-description");
		}
		
		/// <summary> Determines whether other object is equal to this one.
		/// 
		/// </summary>
		/// <param name="obj">the other object
		/// </param>
		/// <returns> <code>true</code> if the containment are equal.
		/// </returns>
		public override bool Equals(System.Object obj)
		{
			if (!(obj is Containment))
			{
				return false;
			}
			Containment containment = (Containment) obj;
			return equals(containment);
		}
		
		/// <summary> Gets the hash code for this object.
		/// 
		/// </summary>
		/// <returns> the hash code.
		/// </returns>
		public override int GetHashCode()
		{
			return StringImpl.hashCode(value);
		}
		
		/// <summary> Clones this object.
		/// 
		/// </summary>
		/// <returns> copy.
		/// </returns>
		public virtual System.Object MemberwiseClone()
		{
			// Returns a new Containment with the same value rather than a shallow memberwise copy.
			return copy();
		}
		
		/// <summary> Copies this object.
		/// 
		/// </summary>
		/// <returns> copy.
		/// </returns>
		public virtual Containment copy()
		{
			return new Containment(value);
		}
		
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
		[com.ms.vjsharp.cor.JavaFlags(32770)]
		private void assignFinalFields()
		{
			// A fresh instance starts with an empty value before the constructor sets the real
			// one.
			value = "";
		}
	}
}
