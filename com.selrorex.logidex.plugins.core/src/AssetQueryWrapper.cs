/*
 * Adds the full AssetQuery behind a query identifier wrapper and keeps a local list of notes and a
 * dirty flag next to it. Most property accessors read from or write straight through to the
 * wrapped query, so edits change that query object itself. Subclasses supply update.
 */
namespace com.selrorex.logidex.plugins.core
{
    using com.ms.vjsharp.cor;
    using ArrayList = java.util.ArrayList;
    using PropertyAttributes = System.Reflection.PropertyAttributes;
    using EditorBrowsableAttribute = System.ComponentModel.EditorBrowsableAttribute;
    using EditorBrowsableState = System.ComponentModel.EditorBrowsableState;
    using ObjectImpl = com.ms.vjsharp.lang.ObjectImpl;
    using StringImpl = com.ms.vjsharp.lang.StringImpl;
    using AssetQuery = com.selrorex.external.library.AssetQuery;
    using AssetQueryIdentifier = com.selrorex.external.library.AssetQueryIdentifier;
    using ProjectUser = com.selrorex.external.library.ProjectUser;
    using SelectedAsset = com.selrorex.external.library.SelectedAsset;

    public abstract class AssetQueryWrapper : AssetQueryIdentifierWrapper
    {
        [JavaThrownExceptions("1;com/selrorex/logidex/plugins/core/LibraryException;")]
        public abstract void update();


        /// <summary>
        /// initialize runs first, giving an empty notes list and a clear dirty flag. After that the
        /// query is stored; the delegating accessors dereference it.
        /// </summary>
        public AssetQueryWrapper(AssetQuery aquery, AssetQueryIdentifier identifier, ILibraryDispatcher library) : base(identifier, library)
        {
            this.initialize();
            this.aquery = aquery;
        }


        /// <summary>
        /// Returns the live list, so a caller that adds to it changes this wrapper's notes.
        /// </summary>
        public virtual ArrayList getNotes()
        {
            return this.m_notes;
        }

        /// <summary>
        /// A null list here makes a later addNote fail, because addNote appends without a check.
        /// </summary>
        public virtual void setNotes(ArrayList notes)
        {
            this.m_notes = notes;
        }

        public virtual void addNote(NoteWrapper note)
        {
            this.m_notes.add(note);
        }

        /// <summary>
        /// Only records the flag; no other method in this class changes it.
        /// </summary>
        public virtual void setDirty(bool flag)
        {
            this.m_dirty = flag;
        }

        public virtual bool isDirty()
        {
            return this.m_dirty;
        }

        public virtual AssetQuery getAssetQuery()
        {
            return this.aquery;
        }

        public virtual void setAssetQuery(AssetQuery assetQuery)
        {
            this.aquery = assetQuery;
        }

        public virtual long getCreatedDate()
        {
            return this.aquery.getCreatedDate();
        }

        public virtual long getLastModifiedDate()
        {
            return this.aquery.getLastModifiedDate();
        }

        public virtual string getStatusName()
        {
            return this.aquery.getStatusName();
        }

        public virtual ProjectUser[] getParticipants()
        {
            return this.aquery.getParticipants();
        }

        /// <summary>
        /// Takes the name from the wrapped query, while getDisplayTitle in the base class still
        /// reads the identifier's name.
        /// </summary>
        public override string getName()
        {
            return this.aquery.getName();
        }

        public virtual string getDescription()
        {
            return this.aquery.getDescription();
        }

        /// <summary>
        /// Writes through to the wrapped query and leaves the dirty flag unchanged.
        /// </summary>
        public virtual void setDescription(string desc)
        {
            this.aquery.setDescription(desc);
        }

        public virtual ArrayList getNonFunctionalRequirements()
        {
            return this.aquery.getNonFunctionalRequirements();
        }

        public virtual void setNonFunctionalRequirements(ArrayList nfr)
        {
            this.aquery.setNonFunctionalRequirements(nfr);
        }

        /// <summary> 
        /// {@inheritDoc} 
        /// </summary> 
        public virtual ArrayList getAttachedAssets()
        {
            return this.aquery.getAttachedAssets();
        }

        /// <summary> 
        /// {@inheritDoc} 
        /// </summary> 
        public virtual void setAttachedAssets(ArrayList list)
        {
            this.aquery.setAttachedAssets(list);
        }

        /// <summary>
        /// Scans the attached assets in order and returns the first one whose URN equals urn by
        /// StringImpl.equals. Returns null when nothing matches or the list is empty.
        /// </summary>
        public virtual SelectedAsset getAttachedAsset(string urn)
        {
            ArrayList attachedAssets = this.getAttachedAssets();
            for (int i = 0; i < attachedAssets.size(); i++)
            {
                SelectedAsset selectedAsset = (SelectedAsset)attachedAssets.get(i);
                if (StringImpl.equals(selectedAsset.getURN(), urn))
                {
                    return selectedAsset;
                }
            }
            return null;
        }
        
        [EditorBrowsable(EditorBrowsableState.Never)]
        [JavaFlags(32770)]        
        private void initialize()
        {
            this.m_dirty = false;
            this.m_notes = new ArrayList();
        }

        /// <summary>
        /// The wrapped query. The accessors in this class read it directly, so it must be set
        /// before they are used.
        /// </summary>
        [JavaFlags(4)]
        public com.selrorex.external.library.AssetQuery aquery;

        private bool m_dirty;

        private ArrayList m_notes;
    }
}
