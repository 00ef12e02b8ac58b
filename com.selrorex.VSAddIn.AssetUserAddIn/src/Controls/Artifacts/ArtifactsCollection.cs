/*
 * Holds CMArtifacts and acts as its own type descriptor, so a property grid shows one
 * ArtifactDescriptor per artifact instead of the collection's own properties. The read-only flag
 * is copied to each artifact when it is added, and to every current artifact by SetReadOnlyFlag.
 * The other ICustomTypeDescriptor members pass true for noCustomTypeDesc to TypeDescriptor, so
 * they use the default reflection data and do not call back into this class.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Windows.Forms;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Controls.Artifacts
{
	/// <summary>
	/// Lets the grid expand the collection to show the per-artifact properties.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class ArtifactsCollection : System.Collections.CollectionBase, ICustomTypeDescriptor
	{
		private bool m_ReadOnly = false;
		public ArtifactsCollection() 
		{
		}

		public void Add(CMArtifact emp) 
		{
			List.Add(emp);
			emp.ReadOnly = m_ReadOnly;
		}

		public void Remove(CMArtifact emp) 
		{
			// Removing does not reset the artifact's ReadOnly flag.
			List.Remove(emp);
		}

		public CMArtifact this[int index] 
		{
			get 
			{
				return (CMArtifact) List[index];
			}
		}

		public String GetClassName() 
		{
			return TypeDescriptor.GetClassName(this, true);
		}

		public AttributeCollection GetAttributes() 
		{
			return TypeDescriptor.GetAttributes(this, true);
		}

		public String GetComponentName() 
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

		public EventDescriptorCollection GetEvents(Attribute[] attributes) 
		{
			return TypeDescriptor.GetEvents(this, attributes, true);
		}

		public EventDescriptorCollection GetEvents() 
		{
			return TypeDescriptor.GetEvents(this, true);
		}
		
		public object GetPropertyOwner(PropertyDescriptor pd) 
		{
			return this;
		}

		public PropertyDescriptorCollection GetProperties(Attribute[] attributes) 
		{
			// The attribute filter is ignored, and every artifact is returned.
			return GetProperties();
		}

		public PropertyDescriptorCollection GetProperties() 
		{
			// New descriptors are built on each call, in list order.
			PropertyDescriptorCollection pds = new PropertyDescriptorCollection(null);
			for (int i = 0; i < this.List.Count; i++) 
			{
				pds.Add(new ArtifactDescriptor((CMArtifact) List[i]));
			}
			return pds;
		}

		public void SetReadOnlyFlag(bool flag)
		{
			m_ReadOnly = flag;
			for(int i = 0; i < List.Count;i++)
			{
				((CMArtifact)List[i]).ReadOnly = m_ReadOnly;
			}
		}

		public CMArtifact FindByID(string id)
		{
			foreach( CMArtifact val in List)
			{
				// A linear search that returns the first artifact with a matching id, or null when
				// none matches.
				if(val.Artifact.getId().getValue().Equals(id))
				{
					return val;
				}
			}
			return null;
		}
	}
}
