/*
 * Orders Element objects by where their schema type name, or their element name when there is no
 * type, appears in the ElementInfo's child candidate list. The constructor walks the candidates
 * once and records each key's index, and compare looks up both elements' keys and subtracts their
 * positions.
 */
namespace com.selrorex.common.metadata;

using System;
using System.ComponentModel;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;

[JavaInterfaces("1;java/util/Comparator;")] 
public partial class ElementComparator : java.util.Comparator {
	[JavaFlags(0)]
	public java.util.Hashtable ordering;
	public ElementComparator(ElementInfo elementInfo) {
		// Resets both fields before they are assigned, so the object never holds values left over
		// from field initializers.
		this.initFields();
		this.elementInfo = elementInfo;
		this.ordering = new java.util.Hashtable();
		
		java.util.Vector c = elementInfo.getChildCandidates();
		java.util.Enumeration e = c.elements();
		int i = 0;
		while (e.hasMoreElements()) {
			Candidate child = (Candidate)e.nextElement();
			String type = child.getSchemaTypeName();
			
			if (type == null) {
				type = child.getName();
			}
			
			// If two candidates share a key, the later index overwrites the earlier one in the
			// table.
			this.ordering.put(type, new java.lang.Integer(i++));
		}
	}
	
	[JavaFlags(4)]
	public virtual ElementInfo getElementInfo() {
		return this.elementInfo;
	}
	
	public virtual int compare(Object e1, Object e2) {
		String type1 = ((Element)e1).getSchemaTypeName();
		
		if (type1 == null) {
			type1 = ((Element)e1).getName();
		}
		
		java.lang.Integer posObj1 = (java.lang.Integer)this.ordering.get(type1);
		int pos1;
		if (posObj1 != null) {
			pos1 = posObj1.intValue();
		} else {
			// Keys missing from the table sort after every known key. Known positions are never
			// negative, so the subtraction below cannot overflow.
			pos1 = int.MaxValue;
		}
		
		String type2 = ((Element)e2).getSchemaTypeName();
		
		if (type2 == null) {
			type2 = ((Element)e2).getName();
		}
		
		java.lang.Integer posObj2 = (java.lang.Integer)this.ordering.get(type2);
		int pos2;
		if (posObj2 != null) {
			pos2 = posObj2.intValue();
		} else {
			pos2 = int.MaxValue;
		}
		
		// Example: positions 2 and 5 give -3, so the first element sorts first. Two unknown keys
		// give 0.
		return pos1-pos2;
	}
	
	public override bool Equals(Object obj) {
		// Two comparators are equal when they were built from equal ElementInfo objects; the
		// ordering tables are not compared.
		ElementComparator ec = (ElementComparator)obj;
		return this.elementInfo.Equals((Object)ec.getElementInfo());
	}
	
	[EditorBrowsable(EditorBrowsableState.Never)]
	[JavaFlags(32770)]
	private void initFields() {
		this.elementInfo = null;
		this.ordering = null;
	}
	
	[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
	[JavaFlags(32772)]
	public virtual Object MemberwiseClone() {
		ObjectImpl.clone(this);
		return base.MemberwiseClone();
	}
	
	[JavaFlags(32769)]
	public override String ToString() {
		return ObjectImpl.jloToString(this);
	}
}
