/*
 * Maps F1 help requests from registered controls to help topics read from an XML resource. One
 * shared instance, from GetInstance, is used. Its init loads the resource once: each `control`
 * element becomes a KeyBindedControl, grouped by its lowercased type name. registerControl hooks a
 * control's HelpRequested event to OnHelpRequested. That handler turns the user's primary role
 * into a rule code, looks for the first entry for the sender's runtime type that lists the code,
 * and shows its topic. If init has not run, no entry is ever found and no topic is shown.
 */
using System;
using System.Collections;
using System.Xml;
using System.Windows.Forms;
using System.Reflection;
using com.selrorex.external.library;
using com.selrorex.VSAddIn.AssetUserAddIn.Services;

using com.selrorex.VSAddIn.Utility;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Controls.KeyConfig
{
    /// <summary>
    /// One `control` element of the configuration: the type it applies to, the rule codes it is
    /// available under, and the help topic to show.
    /// </summary>
    public class KeyBindedControl
    {
        string m_objectTypeName = null;
        string[] m_availabilityRules;
        string m_helpTopic = null;

        ArrayList m_keys = new ArrayList();

        /// <summary>
        /// The type name is lowercased so it matches the key findControl builds from the lowercased
        /// GetType().ToString() of the control asking for help.
        /// </summary>
        public KeyBindedControl(XmlNode node)
        {
            // in the configuration file:
            //  object="com.selrorex.VSAddIn.AssetUserAddIn.Controls.EditAsset2.ItemListViewer"
            m_objectTypeName = Util.GetAttribute(node, "object");

            // Since the user of this class is registering list associated with
            // the short name of a view, we need to grab that too and do the
            // right thing in that class, for now, just get the entire thing.
            if (m_objectTypeName != null)
                m_objectTypeName = m_objectTypeName.ToLower();

            // in the configuration file:
            //  availabilityrule="au1,au2"
            string availabilityRule = Util.GetAttribute(node, "availabilityrule");
            // Codes are split on commas only and compared exactly, so "AU, CM" yields " CM", which
            // never matches "CM"; list codes without spaces.
            m_availabilityRules = availabilityRule.Split(',');
            // in the configuration file:
            //  helptopic="View_About_Projects"
            m_helpTopic = Util.GetAttribute(node, "helptopic");
        }

        /// <summary>
        /// Returns true on the first code equal to the argument, case-sensitively: with rules
        /// "CM,AU", "AU" gives true and "au" gives false.
        /// </summary>
        public bool testAvilabilityRule(string availabilityRule)
        {
            bool retVal = false;
            for (int i = 0, size = m_availabilityRules.Length; i < size; i++)
            {
                if (m_availabilityRules[i].Equals(availabilityRule))
                {
                    retVal = true;
                    break;
                }
            }
            return retVal;
        }

        public string ObjectTypeName
        {
            get
            {
                return m_objectTypeName;
            }
        }

        public string HelpTopic
        {
            get
            {
                return m_helpTopic;
            }
        }


    }

    public class KeyConfigManager
    {
        /// <summary>
        /// Per-control record kept in m_viewerInfos, keyed by the registered control.
        /// </summary>
        private class ViewerInfo
        {
            System.Windows.Forms.Control ctrl;
            string id;

            public ViewerInfo(System.Windows.Forms.Control ctrl)
            {
                this.ctrl = ctrl;
                this.id = ctrl.GetType().ToString().ToLower();
            }

            public System.Windows.Forms.Control Ctrl
            {
                get { return ctrl; }
            }
        }

        /// <summary>
        /// Created eagerly when the class is first used, so GetInstance never returns null.
        /// </summary>
        private static KeyConfigManager instance = new KeyConfigManager();

        const string TAG_CONTROL = "control";

        ArrayList m_controlList = new ArrayList();
        Hashtable m_viewerInfos = new Hashtable();

        /// <summary>
        /// Lowercased type name to an ArrayList of KeyBindedControl in document order; the order
        /// decides which entry findControl returns when several match.
        /// </summary>
        Hashtable m_mapObj2ControlList = new Hashtable();

        public bool m_isInited = false;

        private KeyConfigManager() { }

        public static KeyConfigManager GetInstance()
        {
            return instance;
        }

        /// <summary>
        /// After a Control has finish HandleCreated() method, associate
        /// its HelpRequested method to be this class.
        /// </summary>
        /// <param name="ctrl"></param>
        public void registerControl(Control ctrl)
        {
            // Hashtable.Add throws if the control is already registered, so a second registration
            // fails before the handler is attached twice.
            m_controlList.Add(ctrl);
            m_viewerInfos.Add(ctrl, new ViewerInfo(ctrl));
            ctrl.HelpRequested += new HelpEventHandler(this.OnHelpRequested);
        }

        public void unregisterControl(Control ctrl)
        {
            m_controlList.Remove(ctrl);
            m_viewerInfos.Remove(ctrl);
            // Removing a new delegate instance works because delegates compare equal by target and
            // method.
            ctrl.HelpRequested -= new HelpEventHandler(this.OnHelpRequested);
        }

        /// <summary>
        /// Display popup help
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="hlpevent"></param>
        public void OnHelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Control ctrl = (Control)sender;
            ViewerInfo viewerInfo = (ViewerInfo)m_viewerInfos[ctrl];

            // Defaults to "AV". A cataloger gets "CM" and a development user gets "AU". A null
            // role or any other role keeps "AV".
            string availabilityRule = "AV";
            string projUserRole = com.selrorex.VSAddIn.AssetUserAddIn.Services.FrameworkObj.getInstance().GetPrimaryUserRole();
            if (projUserRole != null)
            {
                if (projUserRole.Equals(ProjectUser.CATALOGER))
                    availabilityRule = "CM";
                else if (projUserRole.Equals(ProjectUser.DEVELOPMENTUSER))
                    availabilityRule = "AU";
                else if (projUserRole.Equals("ANONYMOUS"))
                    availabilityRule = "AV";
            }

            // When no entry matches the sender's type and rule code, the handler returns without
            // showing anything.
            KeyBindedControl kbEntry = this.findControl(ctrl, availabilityRule);

            if (kbEntry != null)
            {
                string tmpstr = kbEntry.HelpTopic;
                FrameworkObj.getInstance().DisplayTopicFromF1Keyword(tmpstr);
            }
            return;
        }

        /// <summary>
        /// Loads the help key bindings from an embedded XML resource.
        /// </summary>
        /// <param name="assembly"></param>
        /// <param name="resourceName"></param>
        public void init(Assembly assembly, string resourceName)
        {
            // The flag is set before loading, so later calls are ignored even when they pass
            // another resource or when this load throws.
            if (!m_isInited)
            {
                m_isInited = true;

                XmlDocument xmlDoc = new XmlDocument();
                // With no resolver, the document loads without fetching external DTDs or entities.
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(assembly.GetManifestResourceStream(resourceName));

                XmlNode root = xmlDoc.DocumentElement;

                XmlNodeList viewers = root.ChildNodes;

                // Only direct children of the root are read. The tag name is compared
                // case-insensitively, and other elements are skipped.
                foreach (XmlNode node in viewers)
                {
                    if (node.Name.ToLower() == TAG_CONTROL)
                    {
                        KeyBindedControl ctrl = new KeyBindedControl(node);
                        m_controlList.Add(ctrl);

                        string objType = ctrl.ObjectTypeName;

                        // An entry without an `object` attribute stays in m_controlList but can
                        // never be found by findControl.
                        if (objType != null)
                        {
                            if (!m_mapObj2ControlList.Contains(objType))
                            {
                                ArrayList ctrlList = new ArrayList();
                                ctrlList.Add(ctrl);
                                m_mapObj2ControlList.Add(objType, ctrlList);
                            }
                            else
                            {
                                ArrayList ctrlList = (ArrayList)m_mapObj2ControlList[objType];
                                ctrlList.Add(ctrl);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the first entry for obj's runtime type whose rules contain availabilityRule, or
        /// null when obj is null, the type is unknown, or nothing matches.
        /// </summary>
        private KeyBindedControl findControl(object obj, string availabilityRule)
        {
            if (obj == null)
            {
                return null;
            }

            string type = obj.GetType().ToString().ToLower();
            ArrayList arrCtrls = (ArrayList)m_mapObj2ControlList[type];

            if (arrCtrls == null || arrCtrls.Count == 0)
            {
                return null;
            }

            for (int i = 0; i < arrCtrls.Count; i++)
            {
                KeyBindedControl ctrl = (KeyBindedControl)arrCtrls[i];
                if (ctrl.testAvilabilityRule(availabilityRule))
                {
                    return ctrl;
                }
            }

            return null;
        }
    }
}
