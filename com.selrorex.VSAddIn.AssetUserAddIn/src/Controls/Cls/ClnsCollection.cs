using System;
using System.ComponentModel;
using System.Collections;
using System.ComponentModel.Design;

using com.selrorex.common.metadata.asset;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Controls.Cls
{
    /// <summary>
    /// class ClnsCollection is the collection class of clnDescripetors.
    /// It is based on CollecttionBase and implements ICustomType desriptor, which
    /// allows to collect all the classifier descriptors and returns the collection to 
    /// the user control implemented in this collection.
    /// @see PropertyDescriptor
    /// @see CollectionBase
    /// @see ICustomTypeDescriptor
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]  //classifier collection members are expandable.
    public class ClnsCollection : CollectionBase, ICustomTypeDescriptor
    {
		/// <summary>
		/// This flag is applied to classifiers added later and pushed to existing ones by
		/// SetReadOnlyFlag.
		/// </summary>
		private bool m_ReadOnly = false;
  

		/// <summary>
		/// adds a classifier the classifierscollection of <code>CollectionBase</code>
		/// @param emp a <code>BaseCln</code> value
		///</summary>
		public void Add(BaseCln emp)
		{
			(List as IList).Add(emp);
			// Add overwrites the classifier's own ReadOnly with the collection flag, so a
			// read-only classifier becomes editable when the flag is false.
			emp.ReadOnly = m_ReadOnly;
		}

		/// <summary>
		/// removes a classifier the classifierscollection of <code>CollectionBase</code>
		///@param emp a <code>BaseCln</code> value
		///</summary>
		public void Remove(BaseCln emp)
		{
			(List as IList).Remove(emp);
		}
    
		/// <summary>
		///
		///@param index an <code>int</code> value
		///@return the value at the poistion index in the collection.
		///</summary>
		public BaseCln this[int index]
		{
			get {
				// An index out of range throws ArgumentOutOfRangeException, and the cast assumes
				// only BaseCln items were added.
				return (BaseCln)(List as IList)[index];
			}
		}


		#region Implementation of ICustomTypeDescriptor

	
		/// <summary>
		///
		///@return a <code>string</code> value
		///</summary>
		public string GetClassName()
		{
			// Passing true skips this custom descriptor; without it the lookup would call back
			// into these methods and recurse without end.
			return TypeDescriptor.GetClassName(this, true );
		}

		/// <summary>
		///
		///@return an <code>AttributeCollection</code> value
		///</summary>
		public AttributeCollection GetAttributes()
		{
			return TypeDescriptor.GetAttributes(this, true );
		}

		/// <summary>
		///
		///@return a <code>String</code> value
		///</summary>
		public String GetComponentName()
		{
			return TypeDescriptor.GetComponentName(this, true );
		}

		/// <summary>
		///
		///@return a <code>TypeConverter</code> value
		///</summary>
		public TypeConverter GetConverter()
		{
			return TypeDescriptor.GetConverter (this, true ); 
		}

		/// <summary>
		///
		///@return an <code>EventDescriptor</code> value
		///</summary>
		public EventDescriptor GetDefaultEvent()
		{
			return TypeDescriptor.GetDefaultEvent(this, true ); 
		}

		/// <summary>
		///
		///@return a <code>PropertyDescriptor</code> value
		///</summary>
		public PropertyDescriptor GetDefaultProperty()
		{
			return TypeDescriptor.GetDefaultProperty(this, true ); 
		}

		/// <summary>
		///
		///@param editorBaseType
		///@return an <code>Object</code> value
		///</summary>
		public object GetEditor(Type editorBaseType)
		{
			return TypeDescriptor.GetEditor (this, editorBaseType, true);
		}

		/// <summary>
		///
		///@param attributes
		///@return an <code>EventDescriptorCollection</code> value
		///</summary>
		public EventDescriptorCollection GetEvents(Attribute[] attributes)
		{
			return TypeDescriptor.GetEvents(this, attributes, true);
		}

		/// <summary>
		///
		///@return an <code>EventDescriptorCollection</code> value
		///</summary>
		public EventDescriptorCollection GetEvents()
		{
			return TypeDescriptor.GetEvents(this,true);
		}
    
		/// <summary>
		///
		///@param pd
		///@return an <code>Object</code> value
		///</summary>
		public object GetPropertyOwner(PropertyDescriptor pd)
		{
			// The collection owns every row; ClnDescriptor ignores the component argument anyway.
			return this;
		}

		/// <summary>
		///
		///@param attributes
		///@return a <code>PropertyDescriptorCollection</code> value
		///</summary>
		public PropertyDescriptorCollection GetProperties(Attribute[] attributes)
		{
			// The attribute filter is ignored, so every classifier is listed whatever attributes
			// are passed.
			return GetProperties();
		}

		/// <summary>
		///
		///@return a <code>PropertyDescriptorCollection</code> value
		///</summary>
		public PropertyDescriptorCollection GetProperties()
		{
			// New descriptors are built on every call, so a ClnDescriptor's cached editor lives
			// only as long as the returned collection. Rows follow insertion order.
			PropertyDescriptorCollection properties = new PropertyDescriptorCollection(null);
			
			for(int j=0; j<List.Count; j++)
				properties.Add(new ClnDescriptor((BaseCln)List[j]));

			return properties;
		}
 
		#endregion

		/// <summary>
		/// Setting the flag overwrites every current classifier's ReadOnly, including ones that
		/// were individually read-only.
		/// </summary>
		public void SetReadOnlyFlag(bool flag)
		{
			m_ReadOnly = flag;
			for(int i=0;i<List.Count; i++)
			{
				((BaseCln)List[i]).ReadOnly = m_ReadOnly;
			}
		}
  
	}//ClnsCollectuion

}//Cntrls
