/*
 * Lets a user pick and edit classification criteria in a checkbox tree. Top-level nodes are tagged
 * with ClassifierCriteriaWrapper objects and their children with value wrappers. Init stores the
 * query and the library criteria, then builds one wrapper per library criterion, using the query's
 * criterion of the same name where one exists. LoadClassifiers turns those wrappers into nodes,
 * and GetClassifiers reads the checked top-level nodes back out. The check, label-edit and
 * context-menu handlers keep node check marks and wrapper selection in step and raise OnChange.
 * Init must run before LoadClassifiers, and LoadClassifiers before GetClassifiers has anything to
 * return.
 */
using System;
using com.selrorex.VSAddIn.AssetUserAddIn.Core;
using com.selrorex.logidex.plugins.core;
using com.selrorex.logidex.plugins.extensibility;
using com.selrorex.VSAddIn.Utility;
using com.selrorex.external.library;
using com.selrorex.external.assetsource;
using com.selrorex.common.logging;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using System.Web;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Wizards
{
    public class NFRSetEditor : System.Windows.Forms.UserControl
    {
        public const string COPYRIGHT = "Copyright (c) 2003 SelroRex, Inc. All Rights Reserved.";

        public delegate void SignalHandler();

        private static string CLASS_NAME="NFRSetEditor";
        private static Logger logger = Logger.getLogger(CLASS_NAME);

        private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.TreeView treeViewNFR;
        protected System.Windows.Forms.ContextMenu valueMenu;
        protected System.Windows.Forms.ContextMenu classifierMenu;


        /// <summary>
        /// Placeholder label for a new default value and for an ordered value whose stored value is
        /// blank. AfterCheck also matches it to find placeholder children to drop when a classifier
        /// is unchecked.
        /// </summary>
        private readonly System.String DEFAULT_NEW_VALUE = "Please enter value...";
        
        /// <summary>
        /// Query whose non-functional requirements seed the tree; Init sets it and
        /// setShowOnlySelectedClassifiers reuses it.
        /// </summary>
        private AssetQuery query = null;
        private bool isShowOnlyQueryClassifiers = false;  // some TreeControls shouldn't show all the Asset classifiers
        
        /// <summary>
        /// Library criteria received in Init. The field holds the caller's list itself, cast to
        /// ArrayList; its items must be ClassifierCriteria for BuildTreeTableData's casts to
        /// succeed.
        /// </summary>
        protected java.util.ArrayList arrClassifierCriteria = new java.util.ArrayList();
        /// <summary>
        /// One wrapper per library criterion, in library order; BuildTreeTableData rebuilds it and
        /// LoadClassifiers turns it into nodes.
        /// </summary>
        protected java.util.ArrayList criteriaWrappers = new java.util.ArrayList();
        
        public NFRSetEditor()
        {
            InitializeComponent();
            // LoadValues sets ImageIndex 1 or 2 on ordered value nodes, and those numbers index
            // into this list.
            this.treeViewNFR.ImageList = this.imageList1;
        }

        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(NFRSetEditor));
            this.treeViewNFR = new System.Windows.Forms.TreeView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            // 
            // treeViewNFR
            // 
            this.treeViewNFR.CheckBoxes = true;
            this.treeViewNFR.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeViewNFR.FullRowSelect = true;
            this.treeViewNFR.HideSelection = false;
            this.treeViewNFR.ImageIndex = -1;
            this.treeViewNFR.LabelEdit = true;
            this.treeViewNFR.Name = "treeViewNFR";
            this.treeViewNFR.SelectedImageIndex = -1;
            this.treeViewNFR.Size = new System.Drawing.Size(528, 320);
            this.treeViewNFR.TabIndex = 0;
            this.treeViewNFR.MouseDown += new System.Windows.Forms.MouseEventHandler(this.treeViewNFR_MouseDown);
            this.treeViewNFR.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.treeViewNFR_AfterCheck);
            this.treeViewNFR.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.treeViewNFR_AfterLabelEdit);
            this.treeViewNFR.BeforeLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.treeViewNFR_BeforeLabelEdit);
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // NFRSetEditor
            // 
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                          this.treeViewNFR});
            this.Name = "NFRSetEditor";
            this.Size = new System.Drawing.Size(528, 320);
            this.ResumeLayout(false);
        }

		/// <summary>
		/// Stores the flag and, when forceRefresh is set, rebuilds the wrapper list from the stored
		/// query. The visible tree changes only when LoadClassifiers runs next.
		/// </summary>
		public void setShowOnlySelectedClassifiers(bool flag,bool forceRefresh){
		  this.isShowOnlyQueryClassifiers = flag;  
		  if (forceRefresh){
			this.BuildTreeTableData(this.query);   
		  }
		}
		
		private SignalHandler onChangeSignal = null;
		/// <summary>
		/// The Synchronized accessors lock on the instance while a handler is added to or removed
		/// from onChangeSignal.
		/// </summary>
		public event SignalHandler OnChange {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add {
				onChangeSignal += value;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove {
				onChangeSignal -= value;
			}
		}
        
    
        /// <summary>
        /// Creates new context menus on each call, so a repeated Init replaces the earlier ones;
        /// the classifier menu only offers Add. With a null libraryNFR the wrapper list is not
        /// rebuilt and keeps its earlier contents.
        /// </summary>
        public void Init(AssetQuery query,java.util.Collection libraryNFR)
        {
            
			this.valueMenu = new ContextMenu();
			this.valueMenu.MenuItems.Add("Add",new System.EventHandler(NFRSetEditor_Add));
			this.valueMenu.MenuItems.Add("Remove",new System.EventHandler(NFRSetEditor_Remove));
			this.valueMenu.MenuItems.Add("-");
			this.valueMenu.MenuItems.Add("Rename",new System.EventHandler(NFRSetEditor_Rename));
            this.classifierMenu = new ContextMenu();
			this.classifierMenu.MenuItems.Add("Add",new System.EventHandler(this.NFRSetEditor_Add));

            this.query = query;
			
            if  (libraryNFR!=null){
				this.arrClassifierCriteria = (java.util.ArrayList)libraryNFR;
                this.arrClassifierCriteria.iterator();
                this.BuildTreeTableData(query);  
			}

        }

        /// <summary>
        /// Walks only the top-level nodes. A checked classifier adds whatever its wrapper's
        /// saveAndClone returns, and an unchecked one is left out even if some of its values are
        /// selected. Example: A checked and B unchecked gives a one-item list for A.
        /// </summary>
        public java.util.ArrayList GetClassifiers()
        {
            TreeNodeCollection nodesColl =  treeViewNFR.Nodes;
            ClassifierCriteriaWrapper criterionWrapper;
            java.util.ArrayList criteriaToReturn = new java.util.ArrayList();

            for (int i=0;i<nodesColl.Count;i++)
            {
				if (nodesColl[i].Checked){
				
					criterionWrapper = (ClassifierCriteriaWrapper)nodesColl[i].Tag;                
					criteriaToReturn.add(criterionWrapper.saveAndClone());
                }
            }
            
            return criteriaToReturn;
            
        }

       
        /// <summary>
        /// Clears the tree first, so calling this twice does not duplicate nodes. A classifier that
        /// came from the query starts checked. Programmatic checks still fire AfterCheck, which
        /// raises OnChange during loading.
        /// </summary>
        public void LoadClassifiers()
        {
            java.util.Iterator enumerator = this.criteriaWrappers.iterator();
            this.treeViewNFR.Nodes.Clear();
            

            while (enumerator.hasNext())
            {
                ClassifierCriteriaWrapper wrapper = (ClassifierCriteriaWrapper) enumerator.next();
                TreeNode node = this.treeViewNFR.Nodes.Add(wrapper.getName());
                node.Tag = wrapper;

                if (wrapper.isFromTACSpec()){
					node.Checked = true;
				}
                
                this.LoadValues(node,wrapper);
                
            }
        }

        /// <summary>
        /// Adds one child per value wrapper, tagged with that wrapper. A selected value's node is
        /// checked, and through AfterCheck that also checks the parent classifier.
        /// </summary>
        public void LoadValues(TreeNode ParentNode, ClassifierCriteriaWrapper criteriaWrapper)
        {
            java.util.ArrayList values = criteriaWrapper.getValueWrappers();
            java.util.Iterator enumerator = values.iterator();
            
            while (enumerator.hasNext())
            {
				// The skip below matches the criterion name exactly but the display value
				// case-insensitively, so "DRM" is hidden too. Hidden values stay in the wrapper's
				// list.
				ClassifierCriteriaValueWrapper valueWrapper = (ClassifierCriteriaValueWrapper) enumerator.next();
                
				//DRM classifiers are not decisive
				if (criteriaWrapper.getName().Equals("asset-type") && valueWrapper.getDisplayValue().ToLower().Equals("drm"))
                    continue;
                    
                String valueToShow = valueWrapper.getDisplayValue();


                if (valueWrapper is OrderedCriteriaValueWrapper)
                {   
                    OrderedCriteriaValueWrapper myWrapper = (OrderedCriteriaValueWrapper) valueWrapper;
                    string v = myWrapper.getValue();
                    if ((v == null) || (v.Trim().Length==0))
                    {
                        valueToShow = this.DEFAULT_NEW_VALUE;
                    }
                    else
                    {
                        valueToShow = v;
                    }
                }
                
                TreeNode node = ParentNode.Nodes.Add(valueToShow);
                node.Tag = valueWrapper;
                
        
                if (valueWrapper is OrderedCriteriaValueWrapper) 
                {
                    // Ordered values whose display value starts with "Min" (for example "Minimum")
                    // get icon 2, and all other ordered values get icon 1. The test is
                    // case-sensitive.
                    node.ImageIndex = valueWrapper.getDisplayValue().StartsWith("Min")? 2:1;
                    node.SelectedImageIndex = node.ImageIndex;
                }

                if (valueWrapper.isSelected()){
				    node.Checked = true;
				}
                
            }
        }

        /// <summary>
        /// Empties criteriaWrappers and refills it in library order. Example: library [A, B] and
        /// query [B] give A wrapped from the library and marked not from the query, and B wrapped
        /// from the query and marked as from it. Query criteria whose names are not in the library
        /// get no wrapper.
        /// </summary>
        private void BuildTreeTableData(AssetQuery query)
        {
            this.criteriaWrappers.clear();
            java.util.ArrayList nfrArr;

            if (query==null){
				nfrArr = new java.util.ArrayList(); 
			}
			else{
				nfrArr = query.getNonFunctionalRequirements();
                if (nfrArr==null)
                    nfrArr = new java.util.ArrayList();
            }
            ClassifierCriteriaWrapper criteriaWrapper = null;
            

            java.util.Iterator libClassifierIter = this.arrClassifierCriteria.iterator();
            while (libClassifierIter.hasNext())
            {
				ClassifierCriteria theLibClassifier = (ClassifierCriteria) libClassifierIter.next();
				
				ClassifierCriteria theQueryClassifier = this.getQueryClassifierByName(nfrArr,theLibClassifier.getName());
			    if (theQueryClassifier==null){
				    criteriaWrapper = new ClassifierCriteriaWrapper(theLibClassifier);
				    criteriaWrapper.setFromTACSpec(false);
			    }
			    else{
				    criteriaWrapper = new ClassifierCriteriaWrapper(theQueryClassifier,false);
				    criteriaWrapper.setFromTACSpec(true);
			    }
			    this.criteriaWrappers.add(criteriaWrapper);
            }
        }

      
		/// <summary>
		/// Returns the first criterion whose name equals name exactly, or null. It tests the query
		/// field rather than a parameter, so it returns null whenever no query is stored.
		/// </summary>
		private ClassifierCriteria getQueryClassifierByName(java.util.ArrayList tacNFR, String name)
		{
			if (query == null)
				return null;
			if (tacNFR == null)
				return null;
			ClassifierCriteria classifier;
			java.util.Iterator classifierIter = tacNFR.iterator();
			while (classifierIter.hasNext())
			{
				classifier = (ClassifierCriteria)classifierIter.next();
				if (classifier.getName().Equals(name))
					return classifier;
			}
			return null;
		}


        /// <summary>
        /// Allows a label edit on value nodes whose parent criterion is OPEN_ENUM or which hold an
        /// ordered value, and refuses every other node, classifier nodes included. AfterLabelEdit
        /// relies on this when it treats any non-ordered edited node as a plain value wrapper.
        /// </summary>
        private void treeViewNFR_BeforeLabelEdit(object sender, System.Windows.Forms.NodeLabelEditEventArgs e)
        {

            object crap = e.Node.Tag;

            if (crap is ClassifierCriteriaValueWrapper)
            {
                ClassifierCriteriaValueWrapper wrapper = (ClassifierCriteriaValueWrapper) e.Node.Tag;
                ClassifierCriteria crit = wrapper.getParentCriteria();
                if (crit.getType().Equals(ClassifierCriteriaWrapper.OPEN_ENUM))
                {
                    e.CancelEdit = false;
                    return;
                }
                if (wrapper is OrderedCriteriaValueWrapper)
                {
                    e.CancelEdit = false;
                    return;
                }
            }
            
            e.CancelEdit = true;

        }


        private void treeViewNFR_AfterLabelEdit(object sender, System.Windows.Forms.NodeLabelEditEventArgs e)
        {            

            TreeNode node = e.Node;
            string newLabel = e.Label;
            
            // A null label means the edit ended without new text, so nothing changes.
            if (newLabel == null){
                return;
            }
            if (node.Tag is OrderedCriteriaValueWrapper)
            {
                OrderedCriteriaValueWrapper wrapper = (OrderedCriteriaValueWrapper) node.Tag;
                string theClassifier = wrapper.getParentWrapper().getClassifierCriteria().getValueType();

                if (newLabel.Trim().Length != 0)
                {
                    try
                    {
                        System.Convert.ToDouble(newLabel.Trim());
                    }
                    catch (System.Exception)
                    {
                        System.Windows.Forms.MessageBox.Show("Value must be numeric.");
                        e.CancelEdit = true;
                        return;
                    }
                }
                wrapper.setValue(newLabel.Trim());
                
                //property changed:
                if (this.onChangeSignal!=null){
					this.onChangeSignal();
				}
                return;
            }
            else
            {
                // A plain value must be non-blank and unique within its criterion, as judged by
                // the parent wrapper's isUniqName; either failure shows a message and reverts the
                // label.
                if (newLabel.Trim().Length == 0)
                {
                    System.Windows.Forms.MessageBox.Show("Value can not be empty.");
                    e.CancelEdit = true;
                    return;
                }
                ClassifierCriteriaValueWrapper wrapper = (ClassifierCriteriaValueWrapper) node.Tag;
                System.Boolean validEdit = wrapper.getParentWrapper().isUniqName(newLabel, wrapper);
                
                if (!validEdit){
                    System.Windows.Forms.MessageBox.Show("This value already exists");
                    e.CancelEdit = true;
                    return;
                }
                
                if (newLabel != null){ 
                    // The untrimmed label is stored. The edit also selects and checks the value,
                    // and the check, through AfterCheck, checks the parent classifier too.
                    wrapper.setDisplayValue(newLabel);
                }
                
                e.CancelEdit = false;

                wrapper.setSelected(true);
                node.Checked = true;
                

                //property changed:
                if (this.onChangeSignal!=null){
					this.onChangeSignal();
				}
            }


        }

        /// <summary>
        /// Adds a value with a generated unique name to a classifier: to the selected node when it
        /// is a classifier, or to its parent when it is a plain value. MouseDown opens the menus
        /// only on nodes with exactly these tag types. The new value starts unselected and
        /// unchecked and opens straight into label editing; a committed edit then selects it.
        /// </summary>
        private void NFRSetEditor_Add(object sender, System.EventArgs e)
        {
            
            //property has been changed:
            if (this.onChangeSignal!=null){
				this.onChangeSignal();
			}
            
            TreeNode crit = treeViewNFR.SelectedNode;
            
            TreeNode nodeToAddTo = crit;

            ClassifierCriteriaWrapper criterionWrapper = null;
           
            

            object crap = crit.Tag;
            
            if (crap.GetType().Equals(typeof(ClassifierCriteriaWrapper)))
            {
                criterionWrapper = (ClassifierCriteriaWrapper) crap;
            }
            
            
            if (crap.GetType().Equals(typeof(ClassifierCriteriaValueWrapper)))
            {
                criterionWrapper = ((ClassifierCriteriaValueWrapper) crap).getParentWrapper();
                nodeToAddTo = crit.Parent;
            }
            
           
            ClassifierCriteriaValueWrapper valueWrapper = new ClassifierCriteriaValueWrapper(criterionWrapper.getNewValueUniqName(), criterionWrapper);                
                
                
            criterionWrapper.addValue(valueWrapper);
       
            valueWrapper.setSelected(false);
            
                    
            crit.Expand();
            
            TreeNode node = nodeToAddTo.Nodes.Add(valueWrapper.getDisplayValue());
            node.Tag = valueWrapper;

            node.EnsureVisible();
            node.BeginEdit();
            
        }


		/// <summary>
		/// Sets a node's check mark with the AfterCheck handler detached, so the change neither
		/// cascades nor raises OnChange, then reattaches the handler.
		/// </summary>
		private void internalSetChecked(TreeNode nodeToCheck, bool isChecked){
            this.treeViewNFR.AfterCheck -= new System.Windows.Forms.TreeViewEventHandler(this.treeViewNFR_AfterCheck);
			nodeToCheck.Checked = isChecked;
            this.treeViewNFR.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.treeViewNFR_AfterCheck);						 
		}

        /// <summary>
        /// Starts editing only on nodes tagged exactly with a plain value wrapper; BeforeLabelEdit
        /// still decides whether the edit goes ahead.
        /// </summary>
        private void NFRSetEditor_Rename(object sender, System.EventArgs e)
        {
            TreeNode node = treeViewNFR.SelectedNode;

            object crap = node.Tag;
            if (crap.GetType().Equals(typeof(ClassifierCriteriaValueWrapper)))
            {
                node.BeginEdit();
                return;
            }
        }
        

        /// <summary>
        /// Removes the selected value from its criterion's list and from the tree. If the parent
        /// was checked and no remaining child is checked, the parent is unchecked. That
        /// programmatic uncheck has action Unknown, so AfterCheck does not cascade to the children.
        /// </summary>
        private void NFRSetEditor_Remove(object sender, System.EventArgs e)
        {
            
            //Property changed:
            if (this.onChangeSignal!=null){
				this.onChangeSignal();
			}

            TreeNode node = treeViewNFR.SelectedNode;
            TreeNode parentNode = node.Parent;
            
            
            
            object crap = node.Tag;
            if (crap.GetType().Equals(typeof(ClassifierCriteriaValueWrapper)))
            {
                ClassifierCriteriaValueWrapper wrapper = (ClassifierCriteriaValueWrapper) crap;
                ClassifierCriteriaWrapper crit = wrapper.getParentWrapper();
                crit.getValueWrappers().remove(wrapper);

                node.Remove();
                node = null;
            
                if (parentNode.Checked)
                {
                    
                    bool theOnlyOneToRemove = true;
                    
                    foreach (TreeNode nd in parentNode.Nodes)
                    {
                        if (nd.Checked)
                        {
                            theOnlyOneToRemove = false;            
                            break;
                        }
                    }
                    
                    if (theOnlyOneToRemove)
                    {
                        parentNode.Checked = false;
                    }
                }

            }
            
        }




        /// <summary>
        /// On a right click, selects the node under the pointer and shows the matching menu there,
        /// but only when its criterion is OPEN_ENUM. Other buttons and clicks on empty space only
        /// log entry and exit, and only when FINER is enabled.
        /// </summary>
        private void treeViewNFR_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {

            if (logger.isLoggable(Level.FINER))
            {
                logger.entering(CLASS_NAME, "treeViewNFR_MouseDown");
            }
            
            System.Drawing.Point point = new System.Drawing.Point(e.X, e.Y);
            
            if (e.Button.Equals(System.Windows.Forms.MouseButtons.Right))
            {
                
                
                System.Windows.Forms.TreeNode node = treeViewNFR.GetNodeAt(point);
                if (node != null)
                {
                    treeViewNFR.SelectedNode = node;
                    
                    object crap = node.Tag;
                    if (crap.GetType().Equals(typeof(ClassifierCriteriaWrapper)))
                    {
                        
                        ClassifierCriteriaWrapper crit = (ClassifierCriteriaWrapper) crap;
                        if (crit.getType().Equals(ClassifierCriteriaWrapper.OPEN_ENUM))
                        {
                            classifierMenu.Show(this,point);
                        }
                    }
                    else if (crap.GetType().Equals(typeof(ClassifierCriteriaValueWrapper)))
                    {
                        
                        
                        ClassifierCriteriaValueWrapper wrapper = (ClassifierCriteriaValueWrapper) crap;
                        ClassifierCriteria crit = wrapper.getParentCriteria();
                        
                        if (crit.getType().Equals(ClassifierCriteriaWrapper.OPEN_ENUM))
                        {
                            valueMenu.Show(this,point);
                        }
                    }    
                }
            }
			
			if (logger.isLoggable(Level.FINER)){
                logger.exiting(CLASS_NAME,  "treeViewNFR_MouseDown");
            }
			
        }




		// this method could get called for different reasons.. so sometimes it is hard
		//to understand the values of the parameters
        private void treeViewNFR_AfterCheck(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {

            
            // Handles two cases. A classifier changed by mouse or keyboard cascades to its values,
            // and any change on a value updates its wrapper and the parent's check. Programmatic
            // classifier checks (action Unknown) skip the cascade, which keeps the parent and
            // child updates below from looping.
            TreeNode node = e.Node;
            
            object crap = node.Tag;
            bool isChecked = node.Checked;
            
            
            //property changed:
            if (this.onChangeSignal!=null){
				this.onChangeSignal();
			}
                
                
            if (crap.GetType().Equals(typeof(ClassifierCriteriaWrapper)))
            {

				if ((e.Action == System.Windows.Forms.TreeViewAction.ByMouse) || 
				    (e.Action == System.Windows.Forms.TreeViewAction.ByKeyboard)){
				    
                    ClassifierCriteriaWrapper crit = (ClassifierCriteriaWrapper) crap;

				    System.Windows.Forms.TreeNodeCollection childNodes = node.Nodes;
				    
				    // Checking a classifier that has no values creates a selected placeholder
				    // value, checks it and opens it for editing.
				    if (childNodes.Count == 0)
                    {
				        if (isChecked)
                        {
                        	//add default value
                            ClassifierCriteriaValueWrapper wrapper = new ClassifierCriteriaValueWrapper(DEFAULT_NEW_VALUE, crit);                
                                                
                            crit.addValue(wrapper);
                       
                            wrapper.setSelected(true);
                    
                    
                            
                            TreeNode newNode = node.Nodes.Add(wrapper.getDisplayValue());
                            newNode.Tag = wrapper;

                            
                            node.Expand();

                            newNode.EnsureVisible();
                            this.treeViewNFR.SelectedNode = newNode;
                            // This check fires AfterCheck for the new node, which selects its
                            // wrapper again and finds the parent already checked.
                            newNode.Checked = true;
                            newNode.BeginEdit();
                            return;
                        }
                    }
                    
                    
                    //set childern value for parent
                    for (int i=childNodes.Count-1; i>-1; i--)
                    {
						// The loop runs backwards because children can be removed inside it. On
						// uncheck, placeholder children leave the tree, and plain ones also leave
						// the criterion's list, while ordered placeholders keep their wrapper.
						// Every other child takes the parent's state, which fires AfterCheck for
						// that child.
						if ((!isChecked) && childNodes[i].Text.Equals(DEFAULT_NEW_VALUE)){	
							if (!(childNodes[i].Tag is OrderedCriteriaValueWrapper)){
								crit.getValueWrappers().remove(childNodes[i].Tag);
							}
							childNodes.Remove(childNodes[i]);
						}                    
						else{
						    if (childNodes[i].Checked != isChecked)
						    {
							    childNodes[i].Checked = isChecked;
						    }
						}
				    }

				    // Selection is then set on every value wrapper of the criterion, including
				    // ones never shown as nodes, such as hidden drm values.
				    java.util.ArrayList values = crit.getValueWrappers();
				    for (int i = 0; i < values.size(); i++)
				    {
					    ClassifierCriteriaValueWrapper value = (ClassifierCriteriaValueWrapper) values.get(i);
					    value.setSelected(isChecked);
				    }            
				    
                    return;
				}
            }
            
            
            // Uses is, so ordered values land here too, and this branch runs for any action.
            if (crap is ClassifierCriteriaValueWrapper)
            {
    			
    			ClassifierCriteriaValueWrapper wrapper = (ClassifierCriteriaValueWrapper) crap;
    			wrapper.setSelected(isChecked);
    
    
				//set parent value for childern
    			TreeNode parentNode = node.Parent;
    			TreeNodeCollection childNodes = parentNode.Nodes;
    			// Checking a value checks its parent if needed; that programmatic parent check
    			// skips the cascade, so the siblings keep their state. Example: with X checked and
    			// Y unchecked, unchecking X leaves none checked, so the parent is unchecked.
    			if (isChecked)
    			{
    				if (!parentNode.Checked)
    				{
    					parentNode.Checked = true;
    				}
    			}
    			else
    			{
    				bool theOnlyOneToRemove = true;
    				for (int i=0; i<childNodes.Count; i++)
    				{
    					if (childNodes[i].Checked)
    					{
    						theOnlyOneToRemove = false;
    						break;
    					}
    				}
					if (theOnlyOneToRemove && parentNode.Checked)
					{
						parentNode.Checked = false;
					}
                }
    			return;
            }
        }

	}	
}
