/*
 * One reference model node in the mapping tree. It holds its ICs in insertion order and shows each
 * one as an expandable property grid row through an ICDescriptor. A read-only flag set on the
 * model reaches every IC it holds and any IC added later. Two models are equal when their names
 * match without regard to case.
 */
#region Using Directives
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms.Design;
#endregion

namespace com.selrorex.VSAddIn.AssetUserAddIn.Controls.Mapping
{
    /// <summary>
    /// Summary description for RefModel.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
        public class RefModel : AbstractTypeDescriptor
    {
        private string m_id;
		private string m_name;
		private string m_desc; 
		private ArrayList m_list = new ArrayList();
		private bool m_ReadOnly = false;

		

		public RefModel(string id, string name, string desc)
		{
            m_id = id;
            m_name = name;
            m_desc = desc;
		}

        /// <summary>
        /// Builds a new list on each read by concatenating every IC's mappings in IC order;
        /// changing the returned list does not change the model.
        /// </summary>
        public ArrayList Mappings
        {
            get
            {
                ArrayList list = new ArrayList();
                foreach (IC ic in m_list)
                    list.AddRange(ic.Mappings);
                return list;
            }
        }

        [Browsable(false)]
            public ArrayList ICs
        {
            get{return m_list;}
        }

        public bool ReadOnly
        {
            get{return m_ReadOnly;}
            set{m_ReadOnly = value; foreach(IC ic in m_list) ic.ReadOnly = m_ReadOnly;}
        }

        public string Name
		{
			get{return m_name;}
		}

		public string Description
		{
			get{return m_desc;}
		}

		public string ID
		{
			get{return m_id;}
		}

        /// <summary>
        /// Exact, case-sensitive name match; returns the first hit, or null.
        /// </summary>
        public IC GetIC(string name)
		{
			foreach(IC comp in m_list)
			{
				if(comp.Name.Equals(name))
				{
					return comp;
				}
			}
			return null;
		}

		public void Add(IC comp)
		{
			m_list.Add(comp);
			// A new IC takes the model's current read-only flag.
			comp.ReadOnly = m_ReadOnly;
		}

		public void Remove(IC comp)
		{
			m_list.Remove(comp);
		}

		#region ICustomTypeDescriptor method implementations
		public override PropertyDescriptorCollection GetProperties(Attribute[] attributes)
		{
			return GetProperties();
		}

		/// <summary>
		/// One descriptor per IC, in list order; the attribute filter is ignored.
		/// </summary>
		public override PropertyDescriptorCollection GetProperties()
		{
			// Create a collection object to hold property descriptors
			PropertyDescriptorCollection pds = new PropertyDescriptorCollection(null);
			for(int i = 0; i< m_list.Count; i++)
			{
                pds.Add(new ICDescriptor((IC)m_list[i]));
            }
			return pds;
		}
		#endregion
        public override String ToString()
        {
            return Name;
        }

        /// <summary>
        /// Names M and m count as equal, so ArrayList.Remove on a list of models removes the first
        /// one whose name matches without regard to case.
        /// </summary>
        public override Boolean Equals(Object obj)
        {
            if ((obj!=null) && (obj is RefModel))
            {
                RefModel t = (RefModel) obj;
                return Name.ToLower().Equals(t.Name.ToLower());
            }
            return false;
        }

        public override int GetHashCode()
        {
            return Name.GetHashCode();
        }
    }
}
