/*
 * Wraps one RelatedAsset of an asset's metadata so a property grid can edit its name, version and
 * relationship type, which GetProperties exposes as three custom descriptors. Name and version
 * edits change the wrapped asset in place. A relationship change either renames the type in place
 * or swaps in a new asset made by the metadata, copying name, version and id and removing the old
 * asset. The relationship and the candidate list are each looked up once and cached; the
 * relationship cache is cleared on each type change.
 */
#region Using Directives
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms.Design;
using System.Windows.Forms;

using com.selrorex.common.metadata;
using com.selrorex.common.metadata.asset;
using com.selrorex.common.logging;
using com.selrorex.external.library;
using java.util;
using com.selrorex.logidex.plugins.core;
using Attribute = System.Attribute;
using RelatedAsset = com.selrorex.common.metadata.asset.RelatedAsset;
#endregion

namespace com.selrorex.VSAddIn.AssetUserAddIn.Controls.RelAsset
{
	/// <summary>
	/// Summary description for CMRelatedAsset.
	/// </summary>
	public class CMRelatedAsset : System.ComponentModel.ICustomTypeDescriptor
	{
		/// <summary>
		/// Logger object.
		/// </summary>
		private static Logger logger = null;

		/// <summary>
		/// Name of class for logging purpose.
		/// </summary>
		private static string CLASS_NAME = "CMRelatedAsset";


        #region Event Handling Code
        /// <summary>
        /// Raised after any accepted change to name, version or relationship type, and not when a
        /// value is set to what it already was.
        /// </summary>
        public event RelatedAssetChangedEventHandler RelatedAssetChanged;
        /// <summary>
        /// Raised when the relationship changes.
        /// </summary>
        public event RelationshipChangedEventHandler RelationshipChanged;
        #endregion


        /// <summary>
        /// Replaced by a new object when the relationship moves to or from a candidate type, so a
        /// reference taken earlier may no longer be the one in use.
        /// </summary>
        private RelatedAsset m_relatedAsset;

        /// <summary>
        /// Filled by retrieveRelationship and set back to null on each type change, so the next
        /// read resolves the new name.
        /// </summary>
        private Relationship m_relationship;

        /// <summary>
        /// Library that contains requested information
        /// </summary>
        private ILibraryDispatcher m_Library;

		private bool m_ReadOnly;

		/// <summary>
        /// Description for this asset. This description is retrieved from the 
        /// LE when needed.
        /// </summary>
		private string m_description = null;

        private AssetMetadata m_metadata = null;

        /// <summary>
        /// Fetched from the metadata on the first isCandidate call and reused afterwards.
        /// </summary>
        private Vector m_candidates = null;

        /// <summary>
        /// Leaves the asset, the library and the metadata null; only the logger is set.
        /// </summary>
        public CMRelatedAsset() : base()
		{
			logger = Logger.getLogger(CLASS_NAME);
		}

		public CMRelatedAsset(RelatedAsset asset, ILibraryDispatcher library, AssetMetadata metadata)
		{
			m_relatedAsset = asset;
			m_Library = library;
			m_metadata = metadata;
			logger = Logger.getLogger(CLASS_NAME);
		}

        /// <summary>
        /// Readonly property
        /// </summary>
        /// <value>Specifies whether the editor is editable or not.</value>
        [Browsable(false)]
        public bool ReadOnly
        {
            get{return m_ReadOnly;}
            set{m_ReadOnly = value;}
        }

        /// <summary>
        /// True when the relationship's Value equals any candidate's schema type name, compared
        /// with case.
        /// </summary>
        public bool isCandidate(Relationship relation)
        {
            if (m_candidates == null)
            {
                m_candidates = m_metadata.getAllRelatedAssetCandidates();
            }
            for (int i = 0; i < m_candidates.size(); i++ )
            {
                Candidate cand = (Candidate)m_candidates.elementAt(i);
                if (relation.Value.Equals(cand.getSchemaTypeName()))
                    return true;
            }
            return false;
        }

        public string Name
		{
			get { return m_relatedAsset.getAssetName(); }
			set 
			{
				// A name that is empty or only whitespace is refused with an exception, and the
				// asset is left unchanged.
				if (value.Trim().Length == 0)
				{
					throw new System.Exception("Asset name can not be empty.");
				}
				// The comparison is case-sensitive, so a change of case alone still counts as a
				// change and raises the event.
				if (!m_relatedAsset.getAssetName().Equals(value)) 
				{   
					m_relatedAsset.setAssetName(value);
                    this.FireRelatedAssetChangedEvent();
                }
            }
        }

		public string Version
		{
			get {return m_relatedAsset.getAssetVersion();}
            set 
            {
                // Unlike Name, any version string is accepted, including an empty one.
                if(!m_relatedAsset.getAssetVersion().Equals(value))
                {
                    m_relatedAsset.setAssetVersion(value);
                    this.FireRelatedAssetChangedEvent();
                }
            }
		}

        /// <summary>
        /// A new candidate type swaps in a typed related asset; leaving a candidate type swaps in a
        /// generic one; otherwise only the type name changes in place. The current value is
        /// read through retrieveRelationship, since the field
        /// starts null.
        /// </summary>
        public Relationship Relationship
        {
            get { return retrieveRelationship(); }
            set 
			{  
				if (!retrieveRelationship().Equals(value)) 
				{   
                    bool new_iscandidate = isCandidate(value);
                    // m_relationship is filled here because retrieveRelationship ran just above,
                    // so it still holds the old value.
                    bool old_iscandidate = isCandidate(m_relationship);
                    // When both the old and the new type are candidates, this branch wins and a
                    // new typed asset replaces the old one.
                    if (new_iscandidate) 
                        changeToNonGeneric(value);
                    else if (old_iscandidate)
                        changeToGeneric(value);
                    else
                        changeRelationshipTypeName(value);
                }
            }
		}

		private void FireRelatedAssetChangedEvent()
		{
			if (RelatedAssetChanged != null)
                RelatedAssetChanged();		
		}

		/// <summary>
		/// Keeps the same asset object and changes only its relationship name; clearing the cache
		/// makes the getter resolve the new name.
		/// </summary>
		private void changeRelationshipTypeName(Relationship value)
		{
			if(CMRelatedAsset.logger.isLoggable(Level.FINER))
			{
				CMRelatedAsset.logger.entering(CMRelatedAsset.CLASS_NAME, "changeRelationshipTypeName",
					new object[] { value });
			}
			m_relatedAsset.setName(value.ToString());
			m_relationship = null;
            FireRelatedAssetChangedEvent();     
            if (RelationshipChanged != null)
                RelationshipChanged(new RelationshipChangedEventArgs(this));
			
            if(CMRelatedAsset.logger.isLoggable(Level.FINER))
			{
				CMRelatedAsset.logger.exiting(CMRelatedAsset.CLASS_NAME, 
					"changeRelationshipTypeName");
			}
			return;
        }

		private void changeToGeneric(Relationship value)
		{
			if(CMRelatedAsset.logger.isLoggable(Level.FINER))
			{
				CMRelatedAsset.logger.entering(CMRelatedAsset.CLASS_NAME, "changeToGeneric",
					new object[] { value });
			}
            // Name and Version read m_relatedAsset, so they must be copied here before that field
            // is replaced below.
            RelatedAsset asset = m_metadata.createGenericRelatedAsset();
            asset.setAssetName(Name);
            asset.setAssetVersion(Version);
            asset.setId(m_relatedAsset.getId());
            asset.setName(value.ToString());
            if (m_relatedAsset != null)
            {
                m_metadata.removeRelatedAsset(m_relatedAsset);
            }
			m_relatedAsset = asset;
			m_relationship = null;
            // RelatedAssetChanged fires before RelationshipChanged, and both fire after the new
            // asset is in place, so handlers see the replacement.
            FireRelatedAssetChangedEvent();     
            if (RelationshipChanged != null)
                RelationshipChanged(new RelationshipChangedEventArgs(this));
			
            if(CMRelatedAsset.logger.isLoggable(Level.FINER))
			{
				CMRelatedAsset.logger.exiting(CMRelatedAsset.CLASS_NAME, 
					"changeToGeneric");
			}
			return;
		}

		private void changeToNonGeneric(Relationship value)
		{
			if(CMRelatedAsset.logger.isLoggable(Level.FINER))
			{
				CMRelatedAsset.logger.entering(CMRelatedAsset.CLASS_NAME, "changeToNonGeneric",
					new object[] { value });
			}
            // The new type's name is given to createRelatedAsset and is also set as the
            // relationship name.
            RelatedAsset asset = m_metadata.createRelatedAsset(value.ToString());
            asset.setAssetName(Name);
            asset.setAssetVersion(Version);
            asset.setId(m_relatedAsset.getId());
            asset.setName(value.ToString());
            if (m_relatedAsset != null)
            {
                m_metadata.removeRelatedAsset(m_relatedAsset);
            }
			m_relatedAsset = asset;
			m_relationship = null;
            FireRelatedAssetChangedEvent();     
            if (RelationshipChanged != null)
                RelationshipChanged(new RelationshipChangedEventArgs(this));
			
            if(CMRelatedAsset.logger.isLoggable(Level.FINER))
			{
				CMRelatedAsset.logger.exiting(CMRelatedAsset.CLASS_NAME, 
					"changeToNonGeneric");
			}
			return;
		}

        public RelatedAsset getRelatedAsset()
        {
            return m_relatedAsset;
        }

        /// <summary>
        /// On the first call, looks up the library's display asset by this asset's id. When none is
        /// found the fallback text is stored, so the lookup is not repeated and the fallback stays
        /// for the life of the object.
        /// </summary>
        public string getDescription()
        {
            if (m_description == null)
            {
                DisplayAsset asset = m_Library.getLibraryModel().findDisplayAssetById(
                    m_relatedAsset.getId());
                if (asset != null)
                {
                    m_description = asset.getAssetDescription();
                }
            }
            if (m_description == null)
                m_description = "No description available.";
            return m_description;
        }

        public bool isMandatory()
        {
            return m_relatedAsset.getNameItem().isMandatory();
        }

        /// <summary>
        /// Resolves the asset's relationship name through the shared RelationsHolder. An unknown
        /// name gets a new Relationship that is registered there, so later lookups of that name
        /// share one instance.
        /// </summary>
        private Relationship retrieveRelationship() 
        {
            if (m_relationship == null)
            {
                string name = m_relatedAsset.getName();
                m_relationship = RelationsHolder.getRelationship(name);
                if (m_relationship == null)
                {
                    m_relationship = new Relationship(name);  
                    RelationsHolder.Add(m_relationship);              
                }
            }
            return m_relationship;            
        }

        #region ICustomTypeDescriptor explicit interface implementations
        /// <summary>
        /// These forward to TypeDescriptor with true, which bypasses this object's own custom
        /// description so they do not recurse into it.
        /// </summary>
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
            return GetProperties();
        }

        /// <summary>
        /// Exactly three rows, Name, Version and the relationship, in that order; ReadOnly is not
        /// among them, and the attribute filter is ignored.
        /// </summary>
        public PropertyDescriptorCollection GetProperties()
        {
            // Create a collection object to hold property descriptors
            PropertyDescriptorCollection pds = new PropertyDescriptorCollection(null);

            pds.Add(new CMRelatedAssetNameDescriptor("Name", this));
            pds.Add(new CMRelatedAssetNameDescriptor("Version", this));
            pds.Add(new CMRelatedRelationshipDescriptor(this));

            return pds;
        }
		#endregion
	}

    /// <summary>
    /// Carries the wrapper whose relationship changed, so a handler can get the possibly replaced
    /// asset from it; the parameterless constructor leaves Asset null.
    /// </summary>
    public class RelationshipChangedEventArgs : EventArgs
    {
        public RelationshipChangedEventArgs()
        {
        }

        public RelationshipChangedEventArgs(CMRelatedAsset m_asset)
        {
            this.m_asset = m_asset;
        }

        public CMRelatedAsset Asset
        {
            get { return m_asset; }
        }

        private CMRelatedAsset m_asset;
    }
    /// <summary>
    /// RelatedAssetChanged carries no data; handlers read the wrapper's state themselves.
    /// </summary>
    public delegate void RelatedAssetChangedEventHandler();
    public delegate void RelationshipChangedEventHandler(RelationshipChangedEventArgs e);
}
