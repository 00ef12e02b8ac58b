/*
 * Describes an element that may appear under a parent: its name, schema type name, and a
 * Cardinality holding the allowed minimum and maximum occurrences. The occurrence getters and
 * setters delegate to that Cardinality, and isMandatory follows from a positive minimum. isHidden
 * looks the candidate up in the parent's schema by path. copy, Clone and Equals rebuild or compare
 * candidates from name, schema type and cardinality.
 */
using System;
namespace com.selrorex.common.metadata
{
	[com.ms.vjsharp.cor.JavaInterfaces("2;java/io/Serializable;java/lang/Cloneable;")]
	public partial class Candidate : System.Object, java.io.Serializable, System.ICloneable
	{
		
		public virtual string getName()
		{
			return name;
		}
		
		public virtual Cardinality getCardinality()
		{
			return cardinality;
		}
		
		public virtual int getMinOccurs()
		{
			return cardinality.getMinValue();
		}
		
		public virtual int getMaxOccurs()
		{
			return cardinality.getMaxValue();
		}
		
		public virtual bool isMandatory()
		{
			// A minimum of 1 makes the candidate mandatory; 0 makes it optional, whatever the
			// maximum.
			return (getMinOccurs() > 0)?true:false;
		}
		
		public virtual string getSchemaTypeName()
		{
			return schemaTypeName;
		}
		
		public virtual void  setMinOccurs(int newMinOccurs)
		{
			cardinality.setMinValue(newMinOccurs);
		}
		
		public virtual void  setMaxOccurs(int newMaxOccurs)
		{
			cardinality.setMaxValue(newMaxOccurs);
		}
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/selrorex/common/metadata/MetadataInvalidCardinalityException;")]
		public virtual void  setCardinality(int newMinOccurs, int newMaxOccurs)
		{
			// Unlike the single-bound setters, this one declares
			// MetadataInvalidCardinalityException.
			cardinality.setCardinality(newMinOccurs, newMaxOccurs);
		}
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/selrorex/common/metadata/MetadataInvalidCardinalityException;")]
		public Candidate(string name, string schemaTypeName, int minValue, int maxValue)
		{
			this.initializeFields();
			// The Cardinality is built before any argument is stored, so if its constructor
			// throws, name and schema type keep their defaults.
			Cardinality ca = new Cardinality(minValue, maxValue);
			this.name = name;
			this.schemaTypeName = schemaTypeName;
			this.cardinality = ca;
		}
		
		public virtual bool isHidden(Element parent)
		{
			SchemaInfo schema = parent.getElementInfo().getSchemaInfo();
			// Example: a parent at "/a/b" and candidate "c" look up "/a/b/c" with this candidate's
			// schema type. A missing entry throws LLException rather than returning false.
			string candidatePath = parent.getFullPathName() + "/" + getName();
			ElementInfo eInfo = schema.getElementInfo(candidatePath, getSchemaTypeName());
			
			if (eInfo == null)
			{
				throw new LLException("Candidate not found in schema");
			}
			
			return eInfo.isHidden();
		}
		
		public override string ToString()
		{
			return "[name='" + getName() + "', schemaTypeName='" + getSchemaTypeName() + "', cardinality: " + getCardinality() + "]";
		}
		
		public new virtual System.Object MemberwiseClone()
		{
			return copy();
		}
		
		System.Object System.ICloneable.Clone()
		{
			return MemberwiseClone();
		}
		/// <summary> Returns a copy of this Candidate object.</summary>
		public virtual Candidate copy()
		{
			Candidate copyOfCandidate = null;
			try
			{
				// The copy gets a new Cardinality built from the same bounds, so the two
				// candidates never share one. The checked exception is rethrown as LLException.
				copyOfCandidate = new Candidate(name, schemaTypeName, cardinality.getMinValue(), cardinality.getMaxValue());
			}
			catch (MetadataInvalidCardinalityException mice)
			{
				throw new LLException("MetadataInvalidCardinalityException caught while copying Candidate object '" + name + "'", mice);
			}
			return copyOfCandidate;
		}
		
		public override bool Equals(System.Object obj)
		{
			if (!(obj is Candidate))
			{
				return false;
			}
			Candidate thatCandidate = (Candidate) obj;

			if (!com.selrorex.common.Helper.equal(name, thatCandidate.getName()) || !com.selrorex.common.Helper.equal(schemaTypeName, thatCandidate.getSchemaTypeName()) || !com.selrorex.common.Helper.equal(cardinality, thatCandidate.getCardinality()))
			{
				return false;
			}
			return true;
		}
		
		public override int GetHashCode()
		{
			// Hashing only the name stays consistent with Equals, since Equals requires matching
			// names.
			return name.GetHashCode();
		}
		
		[com.ms.vjsharp.cor.JavaFlags(32770)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		private void  initializeFields()
		{
			name = "";
			schemaTypeName = null;
			cardinality = null;
		}
	}
}
