/*
 * Defines the shared state of a classifier tree node: a name, a display value, an actual value and
 * a link to the owning intermediate node, with subclasses deciding leaf status. Helper.isJDK11only
 * chooses how the actual value is stored. Normally the object is kept as is. In that mode a
 * String, Boolean, Integer or Date is split into a type-name string plus a primitive field, and
 * the getter rebuilds the wrapper from them. The full constructor links the node into its parent's
 * child list.
 */
namespace com.selrorex.external.library
{
	using System;
	
	[com.ms.vjsharp.cor.JavaInterfaces("1;java/io/Serializable;")]
	public abstract class ClassifierNode : java.io.Serializable
	{
		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static String COPYRIGHT;
		public String iv_classifierName;
		public String iv_classifierDisplayValue;
		/// <summary>
		/// In the isJDK11only mode this field holds only String values. For Boolean, Integer and
		/// Date it is set to null, and the primitive fields below carry the value.
		/// </summary>
		public System.Object iv_classifierActualValue;
		public String iv_sClassifierActualValue;
		/// <summary>
		/// Type name that tells getClassifierActualValue which field to read in the isJDK11only
		/// mode.
		/// </summary>
		public String iv_classifierActualValueType;
		public bool iv_bClassifierActualValue;
		public int iv_iClassifierActualValue;
		public long iv_dClassifierActualValue;
		/// <summary>
		/// Excluded from XML serialization so XmlSerializer does not follow the child-to-parent
		/// back link, which would form a cycle with the parent's child list. A deserialized node
		/// has a null parent until setParentNode is called.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute]
		public ClassifierIntermediateNode iv_parentNode;

		public abstract bool isLeaf();

		public abstract void  makeArraysForSerialization();

		public virtual System.String getClassifierName()
		{
			return iv_classifierName;
		}

		public virtual System.String getClassifierDisplayValue()
		{
			return iv_classifierDisplayValue;
		}

		public virtual System.Object getClassifierActualValue()
		{
			// Example in this mode: after setClassifierActualValue(new Integer(7)), the type is
			// "java.lang.Integer", the int field is 7 and the object field is null, so this method
			// returns new Integer(7). An unmatched or null type falls through to the object field.
			if (com.selrorex.common.Helper.isJDK11only())
			{
				if (com.ms.vjsharp.lang.StringImpl.equals("java.lang.String", iv_classifierActualValueType))
				{
					return iv_classifierActualValue;
				}
				else if (com.ms.vjsharp.lang.StringImpl.equals("java.lang.Boolean", iv_classifierActualValueType))
				{
					return new java.lang.Boolean(iv_bClassifierActualValue);
				}
				else if (com.ms.vjsharp.lang.StringImpl.equals("java.lang.Integer", iv_classifierActualValueType))
				{
					return new java.lang.Integer(iv_iClassifierActualValue);
				}
				else if (com.ms.vjsharp.lang.StringImpl.equals("java.util.Date", iv_classifierActualValueType))
				{
					return new java.util.Date(iv_dClassifierActualValue);
				}
			}
			return iv_classifierActualValue;
		}

		public virtual ClassifierIntermediateNode getParentNode()
		{
			return iv_parentNode;
		}

		public virtual void  setLeaf()
		{
		}

		public virtual void  setClassifierActualValue(System.Object classifierActualValue)
		{
			// In this mode, a value of any other type, or null, matches no branch and leaves every
			// value field unchanged.
			if (com.selrorex.common.Helper.isJDK11only())
			{
				if (classifierActualValue is String)
				{
					iv_classifierActualValueType = "java.lang.String";
					iv_sClassifierActualValue = (System.String) classifierActualValue;
					iv_classifierActualValue = classifierActualValue;
				}
				else if (classifierActualValue is java.lang.Boolean)
				{
					iv_classifierActualValueType = "java.lang.Boolean";
					iv_bClassifierActualValue = ((java.lang.Boolean) classifierActualValue).booleanValue();
					iv_classifierActualValue = null;
				}
				else if (classifierActualValue is java.lang.Integer)
				{
					iv_classifierActualValueType = "java.lang.Integer";
					iv_iClassifierActualValue = ((java.lang.Integer) classifierActualValue).intValue();
					iv_classifierActualValue = null;
				}
				else if (classifierActualValue is java.util.Date)
				{
					iv_classifierActualValueType = "java.util.Date";
					// A Date is kept as its getTime long and rebuilt with new Date(long) when
					// read.
					iv_dClassifierActualValue = ((java.util.Date) classifierActualValue).getTime();
					iv_classifierActualValue = null;
				}
			}
			else
			{
				iv_classifierActualValue = classifierActualValue;
			}
		}

		public virtual void  setClassifierDisplayValue(System.String classifierDisplayValue)
		{
			iv_classifierDisplayValue = classifierDisplayValue;
		}

		public virtual void  setClassifierName(System.String classifierName)
		{
			iv_classifierName = classifierName;
		}

		public override int GetHashCode()
		{
			// The hash comes from the display value alone.
			return com.ms.vjsharp.lang.StringImpl.hashCode(iv_classifierDisplayValue);
		}

		public virtual void  setParentNode(ClassifierIntermediateNode parent)
		{
			iv_parentNode = parent;
		}

		public ClassifierNode()
		{
			ClassifierNode self = this;
			self.initFields();
		}

		public ClassifierNode(System.String name, System.String displayValue, System.Object actualValue, ClassifierIntermediateNode parent)
		{
			ClassifierNode self = this;
			self.initFields();
			iv_classifierName = name;
			iv_classifierDisplayValue = displayValue;
			// Goes through the setter so that the isJDK11only split also applies to constructor
			// input.
			setClassifierActualValue(actualValue);
			iv_parentNode = parent;
			if (parent != null)
			{
				// Registers the node in the parent's child list while the subclass constructor
				// body has not yet run.
				parent.addNode(this);
			}
		}

		public override bool Equals(System.Object other)
		{
			if (!(other is ClassifierNode))
			{
				return false;
			}
			ClassifierNode otherNode = (ClassifierNode) other;
			// The name and display value play no part here. Two nodes are equal when their leaf
			// flags match and Helper.equal accepts their actual values as read through the getter.
			if (isLeaf() != otherNode.isLeaf() || !com.selrorex.common.Helper.equal(getClassifierActualValue(), otherNode.getClassifierActualValue()))
			{
				return false;
			}
			return true;
		}

		[com.ms.vjsharp.cor.JavaFlags(32770)]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
		private void  initFields()
		{
			iv_classifierName = null;
			iv_classifierDisplayValue = null;
			iv_classifierActualValue = null;
			iv_sClassifierActualValue = null;
			iv_classifierActualValueType = null;
			iv_bClassifierActualValue = false;
			iv_iClassifierActualValue = - 1;
			iv_dClassifierActualValue = - 1L;
			iv_parentNode = null;
		}

		[com.ms.vjsharp.cor.JavaFlags(32772)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		[com.ms.vjsharp.cor.JavaFlags(32769)]
		public override System.String ToString()
		{
			return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
		}
	}
}
