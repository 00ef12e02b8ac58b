/*
 * Represents a user-defined classifier whose name and value are both editable. Through
 * ICustomTypeDescriptor it exposes only a name descriptor and a value descriptor to property
 * browsing. The Name setter checks the new name against AssetMetadata, writes it to the element's
 * name attribute and raises ClassifierNameChanged. The Value setter raises ClassifierValueChanged
 * when the value really changes. AssetMetadata must be assigned before Name is set.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using com.selrorex.common.logging;
using com.selrorex.common.metadata;
using com.selrorex.common.metadata.asset;

using java.util;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Controls.Cls
{
	public class FreeFormCln : Cln, ICustomTypeDescriptor
	{
		private AssetMetadata m_assetMetadata;
		public event ClassifierNameChangedEventHandler ClassifierNameChanged;
		public event ClassifierNameChangedEventHandler ClassifierValueChanged;

		#region ICustomTypeDescriptor Of FreeFormClassifier
		public string GetClassName()
		{
			// Passing true makes TypeDescriptor skip this class's own descriptor methods, so these
			// calls do not recurse into themselves.
			return TypeDescriptor.GetClassName(this, true);
		}
		
		public AttributeCollection GetAttributes()
		{
			return TypeDescriptor.GetAttributes(this, true);
		}
		
		public string GetComponentName()
		{
			return TypeDescriptor.GetComponentName(this, true);
		}
		
		public TypeConverter GetConverter()
		{
			return TypeDescriptor.GetConverter(this, true);
		}
		
		public EventDescriptor GetDefaultEvent()
		{
			return TypeDescriptor.GetDefaultEvent(this, true);
		}
		
		public PropertyDescriptor GetDefaultProperty()
		{
			return TypeDescriptor.GetDefaultProperty(this, true);
		}
		
		public object GetEditor(Type editorBaseType)
		{
			return TypeDescriptor.GetEditor(this, editorBaseType, true);
		}
		
		public EventDescriptorCollection GetEvents(System.Attribute[] attributes)
		{
			return TypeDescriptor.GetEvents(this, attributes, true);
		}
		
		public EventDescriptorCollection GetEvents()
		{
			return TypeDescriptor.GetEvents(this, true);
		}
		
		public object GetPropertyOwner(PropertyDescriptor pd)
		{
			// The properties are always read from this object.
			return this;
		}
		
		public PropertyDescriptorCollection GetProperties(System.Attribute[] attributes)
		{
			// The attribute filter is ignored, and the same two descriptors are always returned.
			return GetProperties();
		}

		public PropertyDescriptorCollection GetProperties()
		{
			PropertyDescriptorCollection props = new PropertyDescriptorCollection(null);
			props.Add(new ClnNamePropertyDescriptor(this));
			props.Add(new ClnValuePropertyDescriptor(this));
			return props;
		}

		#endregion

		#region "Properties"

		// Only Set
		public AssetMetadata AssetMetadata
		{
			set{
				m_assetMetadata = value;
			}
		}

		// Get Only
		[Browsable(false)]
		public override string DisplayName
		{
			get
			{
				// Returns the live name rather than the cached display name, so a rename shows
				// right away.
				return m_name;
			}
		}

		// Get and Set
		public override string Value
		{
			get
			{
				return base.Value;
			}
			set
			{
				string oldVal = base.Value;
				base.Value = value;
				// The event fires only when the stored value really differs: setting "x" over "x"
				// raises nothing. The old value travels in OldName.
				if(!oldVal.Equals(this.Value))
				{
					if(ClassifierValueChanged != null)
					{
						ClassifierValueChanged(new ClassifierNameChangedEventArgs(this, oldVal));
					}
				}
			}
		}

		// Both
		[Browsable(true)]
		public override string Name
		{
			get
			{
				return m_name;
			}
			set
			{
				// Checks run in this order: at most 255 characters, not blank, accepted by the
				// metadata, then unused by any other classifier.
				if(value.Length > 255)
				{
					throw new System.Exception("Classifier name can not be longer than 255 sybmols.");
				}

				if(value.Trim().Length == 0)
				{
					throw new System.Exception("Classifier name can not be empty.");
				}


				if(!m_assetMetadata.isValidUserDefinedClassifierName(value))
				{
					throw new System.Exception("Invalid classifier name");
				}

				// The uniqueness check is skipped when the name is unchanged, so assigning the
				// current name again does not fail on its own entry.
				if(!m_name.Equals(value))
				{
					Vector classifiers = m_assetMetadata.getClassifiers(value);
					if(classifiers.size() > 0)
					{
						throw new System.Exception("Invalid classifier name");
					}
				}

				string oldName = m_name;
				m_name = value;
				m_name = m_name.Length > 0 ? m_name : INITIAL_CLASSIFIER_NAME;
				com.selrorex.common.metadata.Attribute attr = (com.selrorex.common.metadata.Attribute)m_classifier.getElement().getAttribute("name");
				try
				{
					// Any failure from the attribute's validation is rethrown as a generic
					// invalid-name exception.
					attr.setValueWithValidation(this.Name);
				}
				catch
				{
					throw new System.Exception("Invalid classifier name");
				}

				if(!m_name.Equals(oldName))
				{
					if(ClassifierNameChanged != null)
					{
						// OldName carries the name from before the change.
						ClassifierNameChanged(new ClassifierNameChangedEventArgs(this, oldName));
					}
				}
			}
		}

		#endregion
	}

	public class ClassifierNameChangedEventArgs : EventArgs
	{
		private FreeFormCln m_freeFormCln;
		private string m_OldName;


		/// <summary>
		/// Leaves both the classifier and the old name null.
		/// </summary>
		public ClassifierNameChangedEventArgs()
		{}

		public ClassifierNameChangedEventArgs(FreeFormCln freeFormCln, string oldName)
		{
			m_freeFormCln = freeFormCln;
			m_OldName = oldName;
		}

		public FreeFormCln FreeFormCln
		{
			get { return m_freeFormCln; }
		}

		public string OldName
		{
			get { return m_OldName; }
		}
	}
	/// <summary>
	/// Used for both ClassifierNameChanged and ClassifierValueChanged.
	/// </summary>
	public delegate void ClassifierNameChangedEventHandler(ClassifierNameChangedEventArgs args);
}
