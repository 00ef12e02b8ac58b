/*
 * Top-level list of reference models bound to a property grid. GetProperties gives one
 * RefModelDescriptor per model, so each model is a grid row, and every other type-descriptor query
 * goes to TypeDescriptor's default lookup. The read-only flag kept here is applied to each held
 * model and to each one added later, and each model passes it on to its ICs.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms.Design;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Controls.Mapping
{
	/// <summary>
	/// Summary description for RefModelCollection.
	/// </summary>
	public class RefModelCollection : CollectionBase, ICustomTypeDescriptor
	{
		private bool m_ReadOnly = false;
		public RefModelCollection()
		{
		}

		/// <summary>
		/// Case-sensitive name match; returns the first hit, or null.
		/// </summary>
		public RefModel GetModel(string name)
		{
			foreach(RefModel comp in this.List)
			{
				if(comp.Name.Equals(name))
				{
					return comp;
				}
			}
			return null;
		}

		public void Add(RefModel comp)
		{
			this.List.Add(comp);
			comp.ReadOnly = m_ReadOnly;
		}

		public void Remove(RefModel comp)
		{
			// List.Remove finds the item through RefModel.Equals, which compares names without
			// regard to case.
			this.List.Remove(comp);
		}

		public RefModel this[int index]
		{
			get
			{
				return ((RefModel)(this.List[index]));
			}
		}

		#region ICustomTypeDescriptor explicit interface implementations
		public String GetClassName()
		{
			// Passing true asks TypeDescriptor for the default description and bypasses this
			// class's own ICustomTypeDescriptor, so these forwarding methods do not call back into
			// themselves.
			return TypeDescriptor.GetClassName(this, true);
		}

		public AttributeCollection GetAttributes()
		{
			return  TypeDescriptor.GetAttributes(this, true);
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
			// The collection owns every property it exposes, so the grid applies edits against it.
			return this;
		}

		public PropertyDescriptorCollection GetProperties(Attribute[] attributes)
		{
            return GetProperties();
		}

		/// <summary>
		/// The attribute filter is ignored; each model becomes one row, in list order.
		/// </summary>
		public PropertyDescriptorCollection GetProperties()
		{
			// Create a collection object to hold property descriptors
			PropertyDescriptorCollection pds = new PropertyDescriptorCollection(null);

			for(int i = 0; i< this.List.Count; i++)
			{
                pds.Add(new RefModelDescriptor(this[i]));
 			}
			return pds;
		}
        #endregion

        /// <summary>
        /// Stores the flag for later Adds and passes it to every current model.
        /// </summary>
        public void SetReadOnlyFlag(bool flag)
        {
            m_ReadOnly = flag;
            for(int i = 0; i< this.List.Count; i++)
            {
                ((RefModel) this.List[i]).ReadOnly = m_ReadOnly;
            }
        }
    }
}
