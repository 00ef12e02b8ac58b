/*
 * Pairs a CapturedAsset with an ILibraryDispatcher. It forwards id, addOptionals, prune and
 * template calls to the asset's metadata and holds editing-side state: mappings data, an overview
 * item and file, and a dirty flag. That state is plain storage, so no setter here marks the
 * wrapper dirty, loads anything or saves anything. Callers must call setDirty themselves after
 * changing the data.
 */
using System;

using java.io;

using com.selrorex.automation;
using com.selrorex.automation.asset;
using com.selrorex.logidex.plugins;
using com.selrorex.logidex.plugins.core;
using com.selrorex.common.metadata;
using com.selrorex.common.metadata.asset;
using com.selrorex.common;
using com.selrorex.common.logging;
using com.selrorex.logidex.plugins.utility;
using com.selrorex.logidex.plugins.core.services;

namespace com.selrorex.logidex.plugins.core {
    public class CapturedAssetWrapper : IWrapper {

        #region attributes

        public ILibraryDispatcher libraryDispatcher = null;
        public CapturedAsset capturedAsset = null;

        /// <summary>
        /// Mappings data, overview item and overview file start null and change only through their
        /// setters.
        /// </summary>
        private com.selrorex.common.metadata.asset.MappingsData m_mappingsData = null;
        private TextFileItem m_overviewItem = null;
        private File m_overviewFile = null;
        /// <summary>
        /// Starts false and changes only through setDirty.
        /// </summary>
        private bool m_dirtyFlag = false;
        #endregion

        #region implementation

        public CapturedAssetWrapper(CapturedAsset capturedAsset, 
            ILibraryDispatcher libraryDispatcher) {
            this.libraryDispatcher = libraryDispatcher;
            this.capturedAsset = capturedAsset;
        }//CapturedAssetWrapper

        public virtual ILibraryDispatcher getLibrary() {
            return libraryDispatcher;
        }//getLibrary

        public virtual CapturedAsset getCapturedAsset() {
            return capturedAsset;
        }//getCapturedAsset

        public virtual String getURN() {
            // getURN and getId both return the wrapped asset's id.
            return capturedAsset.getId();
        }//getURN

        public virtual String getId() {
            return capturedAsset.getId();
        }//getId

        public virtual void addOptionals() {
            // Fetches the metadata through getAssetMetadata() on each call rather than keeping its
            // own reference.
            capturedAsset.getAssetMetadata().addOptionals();
        }//addOptionals

        public virtual void prune() {
            capturedAsset.getAssetMetadata().prune();
        }//prune

        public virtual void setTemplate(CompositeConstraintTemplate cct) {
            // Replaces the constraint template on the asset's metadata directly.
            capturedAsset.getAssetMetadata().setTemplate(cct);
        }//setTemplate

        public virtual com.selrorex.common.metadata.asset.MappingsData getMappingData() {
            return m_mappingsData;
        }//getMappingData

        public virtual void setMappingData(com.selrorex.common.metadata.asset.MappingsData data) {
            m_mappingsData = data;
        }//setMappingData

        public virtual TextFileItem getOverviewData() {
            return m_overviewItem;
        }//getOverviewData

        public virtual void setOverviewData(TextFileItem data) {
            m_overviewItem = data;
        }//setOverviewData

        public virtual void setDirty(bool flag) {
            m_dirtyFlag = flag;
        }//setDirty

        public virtual bool isDirty() {
            return m_dirtyFlag;
        }//isDirty

        public virtual File getOverviewFile() {
            return m_overviewFile;
        }//getOverviewFile

        public virtual void setOverviewFile(File data) {
            m_overviewFile = data;
        }//setOverviewFile


        #endregion
        
    }//CapturedAssetWrapper
}//package
