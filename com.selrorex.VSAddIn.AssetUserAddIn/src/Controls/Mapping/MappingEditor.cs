/*
 * Shows an asset's mappings in a property grid as a tree of reference models, ICs, interfaces and
 * functions, and keeps that tree in step with the MappingsData it was loaded from.
 * SetAssetMappingsData must run first: it stores the data and the library, rebuilds the tree from
 * the existing mappings through AddMapping, and binds the grid to the RefModelCollection. Dropping
 * a URL that names a model and an IC adds new mappings to the data and new nodes to the tree
 * through AddFunctions. The Remove methods cut nodes out, delete their mappings, and walk upward
 * removing any parent left empty. Each path ends by refreshing the grid and raising
 * MappingChanged.
 */
#region Using Directives
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Web;

using java.util;

using com.selrorex.common.logging;
using com.selrorex.common.metadata.asset;
using com.selrorex.logidex.plugins.core;
using com.selrorex.VSAddIn.AssetUserAddIn.Core;
using com.selrorex.VSAddIn.AssetUserAddIn.Objects;
using com.selrorex.external.library;
using LOGIDEXOPTIONPAGELib;
#endregion 

namespace com.selrorex.VSAddIn.AssetUserAddIn.Controls.Mapping
{
    using Mapping = com.selrorex.common.metadata.asset.Mapping;
    using ModelController = com.selrorex.VSAddIn.AssetUserAddIn.Core.ModelController;

    /// <summary>
    /// Summary description for MappingEditor.
    /// </summary>
    public class MappingEditor : System.Windows.Forms.UserControl
    {
        #region Event Handling Code
        /// <summary>
        /// Raised after a drop adds functions, after a removal cascade stops, and after any value
        /// is edited in the grid; handlers get no arguments and read the editor's state themselves.
        /// </summary>
        public event MappingChangedEventHandler MappingChanged;
        #endregion
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.Windows.Forms.PropertyGrid m_propertyGrid;
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// Root of the displayed tree; it becomes the grid's SelectedObject once data is loaded,
        /// and its read-only flag is passed down to every model and IC it holds.
        /// </summary>
        private RefModelCollection m_RefModelCollection = new RefModelCollection();
        /// <summary>
        /// Option page values, read on each drop to give new mappings their affinity, notes and
        /// function flags.
        /// </summary>
        private LOGIDEXOPTIONPAGELib.MappingOptionPagePropertiesClass m_mappingProps = null;

        private static string CLASS_NAME = "MappingEditor";
        /// <summary>
        /// Static, so all editors share one logger; each constructor assigns it again.
        /// </summary>
        private static Logger logger = null;
        private string m_assetName = null;
        private MappingsData m_mappingsData = null;
        private ILibraryDispatcher m_library = null;
        private bool m_ReadOnly = false;
        /// <summary>
        /// Stays true until data is loaded, then records whether the loaded data had no mappings,
        /// so callers can tell that editing began from an empty set even after mappings were added.
        /// </summary>
        private bool m_wasEmpty = true;

        public MappingEditor()
        {
            logger = Logger.getLogger(CLASS_NAME);
			
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
			
            // Add any constructor code after InitializeComponent call
            m_RefModelCollection.SetReadOnlyFlag(m_ReadOnly);
            m_mappingProps = new LOGIDEXOPTIONPAGELib.MappingOptionPagePropertiesClass();
        }

        public string AssetName
        {
            set { m_assetName = value; }
        }

        public bool WasEmptyBeforeEditing
        {
            get { return m_wasEmpty; }
        }

        public bool IsEmpty
        {
            // Counts top-level models, not mappings or functions.
            get { return (m_RefModelCollection.Count == 0); }
        }

        /// <summary>
        /// Readonly property
        /// </summary>
        /// <value>Specifies whether the editor is editable or not.</value>
        public bool ReadOnly
        {
            get { return m_ReadOnly; }
            // Pushes the flag through the collection to each model and its ICs, then refreshes the
            // grid so the rows pick up the new state.
            set { m_ReadOnly = value; m_RefModelCollection.SetReadOnlyFlag(m_ReadOnly); m_propertyGrid.Refresh(); }
        }

        /// <summary>
        /// Expose PropertyGrid's ToolbarVisible property
        /// </summary>
        /// <value>Specifies whether the toolbar is visible or not</value>
        public bool ToolbarVisible
        {
            get { return m_propertyGrid.ToolbarVisible; }
            set { m_propertyGrid.ToolbarVisible = value; }
        }

        /// <summary>
        /// Expose the PropertyGrid
        /// </summary>
        /// <value> Returns embedded PropertyGrid component </value>
        public PropertyGrid PropertyGrid
        {
            get { return m_propertyGrid; }
        }

        /// <summary>
        /// Expose PropertyGrid's PropertySort property
        /// </summary>
        /// <value> Specifies the Property Sort style</value>
        public PropertySort PropertySort
        {
            get { return m_propertyGrid.PropertySort; }
            set { m_propertyGrid.PropertySort = value; }
        }

        /// <summary>
        /// Get's the current selected Grid Item
        /// </summary>
        /// <value>Returns the current Selected Grid Item</value>
        public GridItem SelectedGridItem
        {
            get { return m_propertyGrid.SelectedGridItem; }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_propertyGrid = new System.Windows.Forms.PropertyGrid();
            this.SuspendLayout();
            // 
            // m_propertyGrid
            // 
            this.m_propertyGrid.AllowDrop = true;
            this.m_propertyGrid.CommandsVisibleIfAvailable = true;
            this.m_propertyGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_propertyGrid.LargeButtons = false;
            this.m_propertyGrid.LineColor = System.Drawing.SystemColors.ScrollBar;
            this.m_propertyGrid.Name = "m_propertyGrid";
            this.m_propertyGrid.Size = new System.Drawing.Size(150, 150);
            this.m_propertyGrid.TabIndex = 0;
            this.m_propertyGrid.Text = "propertyGrid1";
            this.m_propertyGrid.ViewBackColor = System.Drawing.SystemColors.Window;
            this.m_propertyGrid.ViewForeColor = System.Drawing.SystemColors.WindowText;
            this.m_propertyGrid.DragEnter += new System.Windows.Forms.DragEventHandler(this.m_propertyGrid_DragEnter);
            this.m_propertyGrid.DragDrop += new System.Windows.Forms.DragEventHandler(this.m_propertyGrid_DragDrop);
            this.m_propertyGrid.PropertyValueChanged += new PropertyValueChangedEventHandler(m_propertyGrid_PropertyValueChanged);
            // 
            // MappingEditor
            // 
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                          this.m_propertyGrid});
            this.Name = "MappingEditor";
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Replaces the displayed tree with one built from the current mappings in mappingsData,
        /// and keeps both arguments for later drops and removals. If any step throws, the message
        /// is logged under the name SetAssetMetadata. The rest of the load, including binding and
        /// refreshing the grid, is then skipped, and the collection keeps only the mappings added
        /// before the failure.
        /// </summary>
        public void SetAssetMappingsData(MappingsData mappingsData, ILibraryDispatcher library)
        {
            m_mappingsData = mappingsData;
            m_library = library;
            try
            {
                m_RefModelCollection.Clear();
                Mapping[] Mappings = m_mappingsData.getMappings();
                // Captured before any mapping is added, so it describes the data as it was loaded.
                m_wasEmpty = (Mappings.Length == 0);
                for (int i = 0, lc = Mappings.Length; i < lc; i++)
                {
                    Mapping map = Mappings[i];
                    this.AddMapping(map);
                }
                m_propertyGrid.SelectedObject = m_RefModelCollection;
                m_propertyGrid.Refresh();
            }
            catch (Exception e)
            {
                logger.severe(CLASS_NAME, "SetAssetMetadata", e.Message);
            }
        }

        public MappingsData GetAssetMappingsData()
        {
            return m_mappingsData;
        }

        /// <summary>
        /// Detaches the function from its interface and deletes its mapping from the data. If the
        /// interface is now empty, RemoveICInterface carries on and does the refresh and the event;
        /// otherwise they happen here. Example: removing the only function of the only interface of
        /// a model's only IC cascades through RemoveIC to RemoveRefModel and drops the model.
        /// </summary>
        public void RemoveICFunction(ICFunction function)
        {
            ICInterface inter = function.ICInterface;
            inter.Remove(function);
            this.RemoveMapping(function.Mapping); 
            if (inter.ICFunctions.Count == 0)
                this.RemoveICInterface(inter);
            else
            {
                m_propertyGrid.Refresh();
                if (MappingChanged != null)
                    MappingChanged();
            }
        }

        public void RemoveICInterface(ICInterface inter)
        {
            IC ic = inter.IC;
            ic.Remove(inter);
            // Deletes from the data every mapping still under the detached interface before the
            // cascade decides whether to climb further.
            System.Collections.ArrayList mappings = inter.Mappings;
            foreach (Mapping den in mappings)
                this.RemoveMapping(den); 
            if (ic.ICInterfaces.Count == 0)
                this.RemoveIC(ic);
            else
            {
                m_propertyGrid.Refresh();
                if (MappingChanged != null)
                    MappingChanged();
            }
        }

        /// <summary>
        /// Same pattern one level up: detach the IC from its model, delete its mappings, and either
        /// remove the emptied model or refresh and notify here.
        /// </summary>
        public void RemoveIC(IC ic)
        {
            RefModel model = ic.RefModel;
            model.Remove(ic);
            System.Collections.ArrayList mappings = ic.Mappings;
            foreach (Mapping den in mappings)
                this.RemoveMapping(den); 
            if (model.ICs.Count == 0)
                this.RemoveRefModel(model);
            else
            {
                m_propertyGrid.Refresh();
                if (MappingChanged != null)
                    MappingChanged();
            }
        }

        /// <summary>
        /// End of every removal cascade; it always refreshes and raises MappingChanged, even when
        /// other models remain.
        /// </summary>
        public void RemoveRefModel(RefModel model)
        {
            m_RefModelCollection.Remove(model);
            System.Collections.ArrayList mappings = model.Mappings;
            foreach (Mapping den in mappings)
                this.RemoveMapping(den); 
            m_propertyGrid.Refresh();
            if (MappingChanged != null)
                MappingChanged();
        }

        /// <summary>
        /// Changes only the data; the callers detach the tree nodes themselves.
        /// </summary>
        private void RemoveMapping(Mapping mapping)
        {
            m_mappingsData.removeMapping(mapping);
        }

        /// <summary>
        /// Drops are refused while the editor is read-only. Otherwise the effect becomes Copy only
        /// when a URL format is offered whose decoded Text contains drm and resolves to the
        /// add-IC-to-model action.
        /// </summary>
        private void m_propertyGrid_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
        {
            if (this.ReadOnly)
            {
                e.Effect = DragDropEffects.None;
                return;
            }
            string[] formats = e.Data.GetFormats();
            string val;
            foreach (string format in formats)
            {
                if (format.Equals("UniformResourceLocator"))
                {
                    val = HttpUtility.UrlDecode(e.Data.GetData("Text").ToString());
                    if ((val.IndexOf("drm") != -1) && (ResolverActionFromURL.ResolveActionFromURL(val)
                        == ResolverActionFromURL.Action.AddICToModelBasedQuery))
                    {
                        e.Effect = DragDropEffects.Copy;
                    }
                    // Returns at the first URL format whether or not it qualified, so the None
                    // below applies only when no such format is offered.
                    return;
                }
            }
            e.Effect = DragDropEffects.None;
        }

        private void m_propertyGrid_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
        {
            string val = HttpUtility.UrlDecode(e.Data.GetData("Text").ToString());
            String[] ArrayString = val.Split(new Char[]{'&', '?'});
    		
            string drmName = null;
            string icName = null;
            string icInterfaceName = null;
            string functionName = null;
            int end;
            string name;
            string value;
            foreach (string s in ArrayString)
            {
                // Splits at the first =, so a value may itself contain =; key matching ignores
                // case.
                end = s.IndexOf('=');
                if (end != -1)
                {
                    name = s.Substring(0, end);
                    value = s.Substring(end + 1);
                    switch (name.ToLower())
                    {
                        case "comp":
                            icName = value;
                            break;
                        case "ifname":
                            icInterfaceName = value;
                            break;
                        case"fn":
                            functionName = value;
                            break;
                        case "drm":
                            drmName = value;
                            break;
                        default:
                            break;
                    }
                }
            }
            // Only the model and IC names are required; a missing interface or function name is
            // passed to getFunctions as null.
            if ((drmName != null) && (icName != null))
            {
                ModelController controller = ModelController.getInstance();
                ReferenceModel model = this.getModelByName(drmName);
                // AddFunctions casts each entry of the returned list to SelectedFunction.
                java.util.ArrayList functions = controller.getFunctions(new ReferenceModelItem(model, m_library),
                    icName, icInterfaceName, functionName);
                this.AddFunctions(drmName, functions);
                m_propertyGrid.Refresh();
                if (MappingChanged != null)
                    MappingChanged();
            }
        }

        /// <summary>
        /// Finds or creates each level of the tree for a mapping already in the data. The model is
        /// looked up by exact name in the collection, or else built from the library model's URN
        /// and description; the IC, interface and function follow by name. A function already
        /// present is not replaced, so a second mapping with the same four names stays in the data
        /// but gets no node.
        /// </summary>
        private void AddMapping(Mapping mapping)
        {
            string modelName = mapping.getDRMName();
            RefModel model = m_RefModelCollection.GetModel(modelName);
            if (model == null)
            {
                ReferenceModel modelRef = this.getModelByName(modelName);
                model = new RefModel(modelRef.getURN(), modelName, modelRef.getDescription());
                m_RefModelCollection.Add(model);
            }
            string icName = mapping.getICName();
            IC ic = model.GetIC(icName);
            if (ic == null)
            {
                ic = new IC(icName, model);
                model.Add(ic);
            }
            string icInterfaceName = mapping.getICInterfaceName();
            ICInterface ici = ic.GetICInterface(icInterfaceName);
            if (ici == null)
            {
                ici = new ICInterface(icInterfaceName, ic);
                ic.Add(ici);
            }
            string functionName = mapping.getICFunctionName();
            ICFunction function = ici.GetICFunction(functionName);
            if (function == null)
            {
                function = new ICFunction(functionName, "", ici, mapping);
                ici.Add(function);
            }
        }

        /// <summary>
        /// For each selected function not already under its interface, adds a mapping to the data
        /// and a function node to the tree; existing functions are left alone. A model new to the
        /// tree gets an empty id and the library's description. A null list adds nothing. An
        /// exception stops the loop, keeps what was already added, and is logged.
        /// </summary>
        private void AddFunctions(string modelName, java.util.ArrayList SelFuncs)
        {
            try
            {
                RefModel model = m_RefModelCollection.GetModel(modelName);
                if (model == null)
                {
                    ReferenceModel modelRef = this.getModelByName(modelName);
                    model = new RefModel("", modelName, modelRef.getDescription());
                    m_RefModelCollection.Add(model);
                }
                for (int i = 0; (SelFuncs != null) && (i < SelFuncs.size()); i++)
                {
                    SelectedFunction func = (SelectedFunction) SelFuncs.get(i);
                    IC ic = model.GetIC(func.getICName());
                    if (ic == null)
                    {
                        ic = new IC(func.getICName(), model);
                        model.Add(ic);
                    }
                    ICInterface ici = ic.GetICInterface(func.getICInterfaceName());
                    if (ici == null)
                    {
                        ici = new ICInterface(func.getICInterfaceName(), ic);
                        ic.Add(ici);
                    }
                    ICFunction function = ici.GetICFunction(func.getName());
                    if (function == null)
                    {
                        // The option page's affinity text is parsed and clamped to 1 through 10,
                        // and text that does not parse counts as 0. Example: 15 gives 10, 0 or abc
                        // gives 1, and 7 stays 7.
                        string affinity = m_mappingProps.Affinity;
                        int int_Affinity = 0;
                        try
                        {
                            int_Affinity = Convert.ToInt32(affinity);
                        }
                        catch
                        {
                        }
                        if (int_Affinity>10)
                            int_Affinity = 10;
                        else if (int_Affinity<1)
                            int_Affinity = 1;
                        string notes = m_mappingProps.Notes;
                        // The interface name is passed before the IC name here. The node built
                        // below holds the mapping that this call returns.
                        Mapping mapping = m_mappingsData.addMapping(modelName, func.getICInterfaceName(), func.getICName(),
                            this.BuildModelFunctionQName(func), "", "", "", int_Affinity, notes, 
                            m_mappingProps.AdditionalFunction, m_mappingProps.PartialFunction);
                        function = new ICFunction(func.getName(), "", ici, mapping);
                        ici.Add(function);
                    }
                }
            }
            catch (Exception e)
            {
                logger.severe(CLASS_NAME, "AddFunctions", e.ToString());
            }
        }

        private string BuildAssetFunctionQName(SelectedFunction func)
        {
            return "Logical View."+m_assetName+".I"+m_assetName+"."+func.getName();
        }

        /// <summary>
        /// Example: model "M", package "P", component "C", interface "I", function "f" give
        /// "SelroRex.M.P.C.I.f".
        /// </summary>
        private string BuildModelFunctionQName(SelectedFunction func)
        {
            ModelController controller = ModelController.getInstance();
            // The model is found by the function's reference model URN, and the package by that
            // URN and the IC name; the segments are joined with dots.
            string assetQName = "SelroRex."+controller.GetModel(func.getReferenceModelURN()).getDRM().getName()+".";
            assetQName+= controller.GetPackageNameByIC(func.getReferenceModelURN(), func.getICName())+".";
            assetQName+= func.getICName()+"."+func.getICInterfaceName()+"."+func.getName();
            return (assetQName);
        }

        /// <summary>
        /// Linear search of the library's models that compares names without regard to case and
        /// returns the first match, or null. RefModelCollection.GetModel, by contrast, matches case
        /// exactly.
        /// </summary>
        private ReferenceModel getModelByName(string name)
        {
            Collection drms = m_library.getLibraryModel().getLibraryDRMs();
            Iterator it = drms.iterator();
            while(it.hasNext())
            {
                ReferenceModel refModel = (ReferenceModel) it.next();
                if (refModel.getName().ToLower().Equals(name.ToLower()))
                    return refModel;
            }
            return null;
        }

        /// <summary>
        /// Any value edited through the grid counts as a mapping change; the grid's property
        /// descriptors apply the edit itself.
        /// </summary>
        private void m_propertyGrid_PropertyValueChanged(object s, System.Windows.Forms.PropertyValueChangedEventArgs e)
        {
            if (MappingChanged != null)
                MappingChanged();   
        }
    }
	/// <summary>
	/// Signature of MappingChanged; it carries no data.
	/// </summary>
	public delegate void MappingChangedEventHandler();
}
