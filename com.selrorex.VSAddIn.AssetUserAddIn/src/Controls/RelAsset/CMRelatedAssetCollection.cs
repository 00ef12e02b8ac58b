/*
 * Holds the CMRelatedAsset entries shown in a PropertyGrid and presents each entry as its own
 * property instead of the collection's own members. The grid asks the ICustomTypeDescriptor
 * methods for the object's properties. GetProperties builds one CMRelatedAssetDescriptor per
 * entry, in list order, while the other methods fall back to TypeDescriptor's default lookup. A
 * single read-only flag is kept here and pushed to the entries both by SetReadOnlyFlag and by Add,
 * so entries added later match the current state.
 */
using System;
using System.Collections;
using System.ComponentModel;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Controls.RelAsset
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class CMRelatedAssetCollection : CollectionBase, ICustomTypeDescriptor
    {
        private bool m_ReadOnly = false;

        public void Add(CMRelatedAsset emp)
        {
            // The entry is stored before its flag is set; either way it ends up with the
            // collection's current read-only state, matching the entries already present.
            List.Add(emp);
            emp.ReadOnly = m_ReadOnly;
        }

        public void Remove(CMRelatedAsset emp)
        {
            List.Remove(emp);
        }

        public CMRelatedAsset this[int index]
        {
            get
            {
                return (CMRelatedAsset)List[index];
            }
        }

        /// <summary>
        /// Passing true to TypeDescriptor skips this class's custom descriptor, so these lookups do
        /// not call back into this class's own methods.
        /// </summary>
        public string GetClassName()
        {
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

        /// <summary>
        /// The attribute filter is ignored, so the grid gets the same per-entry list whether or not
        /// it filters.
        /// </summary>
        public PropertyDescriptorCollection GetProperties(Attribute[] attributes)
        {
            return GetProperties();
        }

        public PropertyDescriptorCollection GetProperties()
        {
            PropertyDescriptorCollection props = new PropertyDescriptorCollection(null);

            for (int i = 0; i < List.Count; i++)
            {
                props.Add(new CMRelatedAssetDescriptor((CMRelatedAsset)this.List[i]));
            }
            return props;
        }

        public void SetReadOnlyFlag(bool flag)
        {
       		// The flag is stored first so that entries added later through Add also receive it.
       		m_ReadOnly = flag;
       		for (int i = 0; i < List.Count; i++)
        	{
       	   		((CMRelatedAsset)this.List[i]).ReadOnly = m_ReadOnly;
      		}       	    
        }
    }
}
