/*
 * Builds and shows right-click menus for registered tree and list views, from an XML description
 * stored as an assembly resource. init fills three tables: contributers grouped by target type
 * name, templates by id, and availability rules by id. On a right click, the Tag of the clicked
 * node or selected item picks the first matching contributer. That contributer's menu tree is
 * turned into popup commands, each action enabled or disabled by its rule. Clicking a command
 * calls, by reflection, a public method named by the action on the object passed at registration.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using System.Reflection;
using Crownwood.Magic.Menus;
using com.selrorex.common.logging;
using com.selrorex.VSAddIn.Utility;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Controls
{
	/// <summary>
	/// Summary description for ContextMenuManager.
	/// </summary>
	public class ContextMenuManager
	{
		private static string CLASS_NAME="ContextMenuManager";
		private static Logger logger=Logger.getLogger(CLASS_NAME);

		/// <summary>
		/// Construction happens only through the static instance, so every caller shares the same
		/// tables.
		/// </summary>
		private ContextMenuManager()
		{
		}


		private ArrayList contributersList=new ArrayList();
		/// <summary>
		/// Maps each registered control to its ViewerInfo. The mouse and click handlers look up
		/// their control here.
		/// </summary>
		private Hashtable viewerInfos=new Hashtable();
		private Hashtable templates=new Hashtable();
		private Hashtable rules=new Hashtable();

		/// <summary>
		/// The key is the contributer's object attribute, matched against Type.ToString() of a tag,
		/// so it must be the full type name. Each list keeps document order, which decides
		/// precedence.
		/// </summary>
		private Hashtable mapObj2ContributerList=new Hashtable();
		private ArrayList arrControls=new ArrayList();
		private ImageList _imageList;

		/// <summary>
		/// Set only after init has read the whole document, so an exception while loading leaves it
		/// false with the tables partly filled.
		/// </summary>
		public bool isInited=false;

        #region Singleton
        private static ContextMenuManager instance=new ContextMenuManager();
        
        public static ContextMenuManager GetInstance()
        {
            return instance;
        }
        #endregion

		public ImageList ImageList
		{
			get{return _imageList;}
			set{_imageList=value;}
		}

		/// <summary>
		/// Bundles what one registered control needs: the filter that picks contributers, the rule
		/// source that enables actions, and the object whose methods run the actions.
		/// </summary>
		private class ViewerInfo
		{
			private Control ctrl;
			private IFilter filter;
			private IAvailabilityRule availabilityRule;
			private Object functions;

			public ViewerInfo(Control ctrl,IFilter filter,IAvailabilityRule availabilityRule,Object functions)
			{
				this.ctrl=ctrl;
				this.filter=filter;
				this.functions=functions;
				this.availabilityRule=availabilityRule;
			}
			public Control Ctrl
			{
				get{return ctrl;}
			}
			public IFilter Filter
			{
				get{return filter;}
			}
			public IAvailabilityRule AvailabilityRule
			{
				get{return availabilityRule;}
			}
			public Object FunctionsHolder
			{
				get{return functions;}
			}
		}

		public CTemplate GetTemplate(string id)
		{
			return (CTemplate)templates[id];
		}

		/// <summary>
		/// Hooks MouseUp only when the control's exact type is TreeView or ListView; a subclass is
		/// stored but never gets a menu. Registering the same control twice throws from
		/// Hashtable.Add.
		/// </summary>
		public void registerControl(Control ctrl,IFilter filter,IAvailabilityRule rule,Object form)
		{
			
			arrControls.Add(ctrl);
			viewerInfos.Add(ctrl,new ViewerInfo(ctrl,filter,rule,form));

			Type type=ctrl.GetType();

			if(type.Equals(typeof(TreeView)))
			{
				ctrl.MouseUp += new MouseEventHandler(treeView_MouseUp);
			}
			else if(type.Equals(typeof(ListView)))
			{
                ctrl.MouseUp += new MouseEventHandler(listView_MouseUp);
			}
			
		}

		/// <summary>
		/// Removing a freshly created delegate works because delegates with the same target and
		/// method compare equal, so this detaches the handler added by registerControl.
		/// </summary>
		public void unregisterControl(Control ctrl)
		{
			arrControls.Remove(ctrl);
			viewerInfos.Remove(ctrl);

			Type type=ctrl.GetType();

			if(type.Equals(typeof(TreeView)))
			{
				ctrl.MouseUp-=new MouseEventHandler(treeView_MouseUp);
			}
			else if(type.Equals(typeof(ListView)))
			{
                ctrl.MouseUp -= new MouseEventHandler(listView_MouseUp);
			}
		}

		/// <summary>
		/// Uses the first selected item rather than the item under the cursor, so nothing appears
		/// when no item is selected. The menu is shown only if a contributer matches and yields at
		/// least one command, with BeforeMenuShown and AfterMenuHidden raised around TrackPopup.
		/// </summary>
		private void listView_MouseUp(Object sender,MouseEventArgs e)
		{
			ListView listView=(ListView)sender;

			ViewerInfo viewerInfo=(ViewerInfo)viewerInfos[listView];
			
			if(e.Button==MouseButtons.Right)
			{
				ListViewItem item=null;

				if(listView.SelectedItems.Count>0)
				{
					item=listView.SelectedItems[0];
				}

				if(item!=null)
				{
					IFilter filter=viewerInfo.Filter;

					Contributer contributer=findContributer(item.Tag,filter);
                    Crownwood.Magic.Menus.PopupMenu cmnuContextMenu = new Crownwood.Magic.Menus.PopupMenu();

					if(contributer!=null)
					{
						fillContributerMenu(contributer,cmnuContextMenu,listView,item.Tag);
				
						if(cmnuContextMenu.MenuCommands.Count!=0)
						{
							if(BeforeMenuShown!=null)
							{
								BeforeMenuShown();
							}
							
							cmnuContextMenu.TrackPopup(listView.PointToScreen(new Point(e.X, e.Y)));

							if(AfterMenuHidden!=null)
							{
								AfterMenuHidden();
							}
						}
					}

				}

			}
			
		}

		private void treeView_MouseUp(Object sender,MouseEventArgs e)
		{
			TreeView treeView=(TreeView)sender;

			ViewerInfo viewerInfo=(ViewerInfo)viewerInfos[treeView];
			
			if(e.Button==MouseButtons.Right)
			{
				// A click on empty space returns without a menu. A node that is hit gets selected
				// first, so the tree shows which node the menu targets.
				TreeNode currentNode=treeView.GetNodeAt (e.X,e.Y );

				if(currentNode!=null)
				{
					treeView.SelectedNode=currentNode;
				}
				else
				{
					return ;
				}

				IFilter filter=viewerInfo.Filter;

				Contributer contributer=findContributer(currentNode.Tag,filter);

                Crownwood.Magic.Menus.PopupMenu cmnuContextMenu = new Crownwood.Magic.Menus.PopupMenu();

				if(contributer!=null)
				{
					fillContributerMenu(contributer,cmnuContextMenu,treeView,currentNode.Tag);
					if(cmnuContextMenu.MenuCommands.Count!=0)
					{
						if(BeforeMenuShown!=null)
						{
							BeforeMenuShown();
						}
								
						cmnuContextMenu.TrackPopup(treeView.PointToScreen(new Point(e.X, e.Y)));

						if(AfterMenuHidden!=null)
						{
							AfterMenuHidden();
						}
					}
				}
			}
		}


		/// <summary>
		/// Reads the root element's children in document order, compares lowercased names with the
		/// tag constants and skips other elements. Duplicate template or rule ids throw from
		/// Hashtable.Add. A contributer resolves its template references while it is being built,
		/// through GetInstance(). So a template must appear before any contributer that uses it,
		/// and init must run on that same instance.
		/// </summary>
		public void init(Assembly assembly,string resourceName)
		{
			if(isInited) return;

			XmlDocument Doc = new XmlDocument();
			Doc.Load(assembly.GetManifestResourceStream(resourceName));		

			XmlNode ndContributors;
			ndContributors = Doc.DocumentElement;

			XmlNodeList ndEntities = ndContributors.ChildNodes;
			IEnumerator enumerator = ndEntities.GetEnumerator();

			while (enumerator.MoveNext())
			{
				XmlNode node = (XmlNode) enumerator.Current;
				if (node.Name.ToLower() == TAG_CONTRIBUTER)
				{
					Contributer contributer = new Contributer(node);
					contributersList.Add(contributer);

					

					string obj=contributer.ObjectTypeName;
					// The first contributer for a type name creates the list; later ones are
					// appended behind it.
					if (!mapObj2ContributerList.Contains(obj)){
					
						ArrayList list=new ArrayList(4);
						list.Add(contributer);
						mapObj2ContributerList.Add(obj,list);
					}
					else{
						ArrayList list=(ArrayList) mapObj2ContributerList[obj];
						list.Add(contributer);
					}
				}
                else if (node.Name.ToLower() == TAG_TEMPLATE)
                {
                    CTemplate template = new CTemplate(node);
                    templates.Add(template.ID, template);
                }
                else if (node.Name.ToLower()==TAG_RULE)
                {
                    CRule rule = new CRule(node);
                    rules.Add(rule.ID, rule);
                }

			}

			isInited=true;
		}


		private const string TAG_CONTRIBUTER="contributer";
        private const string TAG_RULE = "availabilityrule";
        private const string TAG_TEMPLATE = "template";


		/// <summary>
		/// Looks up only the exact runtime type, not base types or interfaces. Example: a Tag of
		/// type Ns.Asset reads the list stored under "Ns.Asset" and returns the first contributer
		/// whose testFilter passes. A null Tag, an unknown type or no passing contributer gives
		/// null.
		/// </summary>
		private Contributer findContributer(Object obj,IFilter filter)
		{
			if(obj==null)
				return null;

			Type type=obj.GetType();

			ArrayList list=(ArrayList)mapObj2ContributerList[type.ToString()];

			if((list==null) || (list.Count==0))
				return null;

			for(int i=0;i<list.Count;i++)
			{
				Contributer contributer=(Contributer)list[i];

				if(contributer.testFilter(obj,filter))
				{
					return contributer;
				}
			}

			return null;
		}

		
		/// <summary>
		/// Stored in each command's Tag so the click handler can reach both the action and the
		/// control whose ViewerInfo supplies the method target.
		/// </summary>
		class CActionHolder
		{
			private CAction action;
			private Object tag;

			public CActionHolder(CAction action)
			{
				this.action=action;
			}
			
			public CActionHolder(CAction action,Object tag)
			{
				this.action=action;
				this.tag=tag;
			}

			public Object Tag
			{
				get
				{
					return tag;
				}
				set
				{
					tag=value;
				}
			}
			
			public CAction CAction
			{
				get
				{
					return action;
				}
			}
		}

		/// <summary>
		/// ActionClass holds a method name, not a class name, and a blank value makes the click do
		/// nothing. GetMethod with only a name finds a public method and throws if several
		/// overloads share that name. The method is invoked with the command and the event args, so
		/// it must take exactly two parameters compatible with them.
		/// </summary>
		public void menuItem_Click(Object sender,EventArgs e)
		{
            Crownwood.Magic.Menus.MenuCommand item = (Crownwood.Magic.Menus.MenuCommand)sender;

			CActionHolder actionHolder=(CActionHolder)item.Tag;

			CAction action=actionHolder.CAction;

			if(action.ActionClass==null ||action.ActionClass.Trim().Length==0)
				return ;

			Control ctrl=(Control)actionHolder.Tag;

			ViewerInfo viewerInfo=(ViewerInfo)viewerInfos[ctrl];

			Object functionsHolder=viewerInfo.FunctionsHolder;

			String methodName=action.ActionClass;

			logger.fine(sender.ToString());

			
			MethodInfo method=functionsHolder.GetType().GetMethod(methodName);
			method.Invoke(functionsHolder,new Object[2]{sender,e});
		}


		/// <summary>
		/// Returns true unless the action names a rule present in the rules table and the control
		/// has an availability rule source; in that case CRule.testAttribute decides.
		/// </summary>
		private bool getMenuItemEnabelment(CAction action,Control ctrl,Object targetObject)
		{
			string ruleStr=action.AvailabilityRule;

			bool enabled=true;

			ViewerInfo viewerInfo=(ViewerInfo)viewerInfos[ctrl];

			//for those we can't find the global rule,set it to enabled.
			if(ruleStr != null && ruleStr.Trim().Length>0)
			{
				CRule rule=(CRule)rules[ruleStr];
				IAvailabilityRule availabilityRule=viewerInfo.AvailabilityRule;

				if(availabilityRule!=null && rule!=null)
				{
					enabled=rule.testAttribute(availabilityRule,targetObject);
				}
			}

			return enabled;
		}

		/// <summary>
		/// Turns the contributer's top-level items into popup commands. Menus are added and filled
		/// by processMenu. Each action gets its enabled state, a CActionHolder carrying the
		/// control, and the click handler.
		/// </summary>
		private void fillContributerMenu(Contributer contr,Crownwood.Magic.Menus.PopupMenu menu,Object tag,object targetObject)
		{
			ArrayList items= contr.getRoot().Items;

			for(int i=0;i<items.Count;i++)
			{
				CAbstractItem item=(CAbstractItem)items[i];

				if(item is CMenu)
				{
                    MenuCommand menuItem = (MenuCommand)item.GetMenuItem();
					menu.MenuCommands.Add(menuItem);

					processMenu(menuItem,(CMenu)item,tag,targetObject);
				}
				else
				{
					CAction action=(CAction)item;

					Control ctrl=(Control)tag;

                    Crownwood.Magic.Menus.MenuCommand menuItem = (Crownwood.Magic.Menus.MenuCommand)action.GetMenuItem();

					menuItem.Enabled=getMenuItemEnabelment(action,ctrl,targetObject);
					
					menuItem.Tag=new CActionHolder(action,tag);
					menuItem.Click+=new EventHandler(menuItem_Click);

					menu.MenuCommands.Add(menuItem);
				}
			}
		}

		/// <summary>
		/// Gives nested items the same treatment as fillContributerMenu, recursing for deeper
		/// menus. tag must be the Control registered earlier, since it is cast and used as the
		/// ViewerInfo key.
		/// </summary>
		private void processMenu(Crownwood.Magic.Menus.MenuCommand item,CMenu parent,Object tag,object targetObject)
		{
			ArrayList children=parent.Items;

			for(int i=0;i<children.Count;i++)
			{
				CAbstractItem child=(CAbstractItem)children[i];

				if(child is CMenu)
				{
                    Crownwood.Magic.Menus.MenuCommand childMenuItem = (Crownwood.Magic.Menus.MenuCommand)child.GetMenuItem();
					item.MenuCommands.Add(childMenuItem);

					processMenu(childMenuItem,(CMenu)child,tag,targetObject);
				}
				else
				{
					CAction action=(CAction)child;

					Control ctrl=(Control)tag;

                    Crownwood.Magic.Menus.MenuCommand menuItem = (Crownwood.Magic.Menus.MenuCommand)child.GetMenuItem();

					menuItem.Enabled=getMenuItemEnabelment(action,ctrl,targetObject);

					menuItem.Tag=new CActionHolder(action,tag);

					item.MenuCommands.Add(menuItem);

					menuItem.Click+=new EventHandler(menuItem_Click);
				}

			}
		}

		/// <summary>
		/// Raised just before a popup is tracked, and only when the menu has commands.
		/// </summary>
		public event BeforeMenuShownHandler BeforeMenuShown;

		/// <summary>
		/// Raised after TrackPopup returns, under the same condition as BeforeMenuShown.
		/// </summary>
		public event AfterMenuHiddenHandler AfterMenuHidden;
	}
	public delegate void BeforeMenuShownHandler();
	public delegate void AfterMenuHiddenHandler();
}
