// Host stand-in for the maker's native package (not rebuilt): menu commands, tool-window frames and the GUID -> control table.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using LogidexPackageLib;

namespace Host
{
    /// <summary>The package's "LogidexPackageEvents" object: a plain .NET event instead of a connection point.</summary>
    public sealed class MenuEvents : MenuInvoker
    {
        public event _ILogitexEvents_OnMenuCommandEventHandler OnMenuCommand;

        public void FireMenuCommandEvent(int MenuCommandID) { OnMenuCommand?.Invoke(MenuCommandID); }
    }

    /// <summary>A tool-window frame: a top-level Form hosting the add-in's control.</summary>
    public sealed class Frame : WindowWrapper, IVsWindowFrame
    {
        public readonly Guid Kind;
        public readonly Form Form = new Form { ShowInTaskbar = false, StartPosition = FormStartPosition.Manual, Size = new Size(420, 520) };
        public object WindowObject { get; set; }
        public IVsWindowFrame WindowFrame { get { return this; } }
        bool closing;

        public Frame(Guid kind, string caption, Action<Frame> closed)
        {
            Kind = kind;
            Form.Text = caption;
            // A user close only hides the frame, as a tool window does; CloseFrame really closes it.
            Form.FormClosing += (s, e) => { if (!closing && e.CloseReason == CloseReason.UserClosing) { e.Cancel = true; Form.Hide(); } };
            Form.FormClosed += (s, e) => closed(this);
        }

        public void Show() { Form.Show(); Form.BringToFront(); }
        public void Hide() { Form.Hide(); }
        /// <summary>
        /// The save options are ignored here, and the form closes at once, with no prompt to save.
        /// </summary>
        public void CloseFrame(uint grfSaveOptions) { closing = true; Form.Close(); }
        /// <summary>
        /// Only the caption property is answered; every other property id gives null here, where
        /// the shell's frame returns its value.
        /// </summary>
        public void GetProperty(int propid, out object pvar) { pvar = propid == (int)__VSFPROPID.VSFPROPID_Caption ? Form.Text : null; }
        public void SetProperty(int propid, object var) { if (propid == (int)__VSFPROPID.VSFPROPID_Caption) Form.Text = (string)var; }
        /// <summary>
        /// These members throw NotImplementedException in this stub, while the shell's
        /// IVsWindowFrame answers them.
        /// </summary>
        public void IsVisible() { throw new NotImplementedException(); }
        public void ShowNoActivate() { throw new NotImplementedException(); }
        public void SetFramePos(__VSSETFRAMEPOS dwSFP, ref Guid rguidRelativeTo, int x, int y, int cx, int cy) { throw new NotImplementedException(); }
        public void GetFramePos(out __VSSETFRAMEPOS pdwSFP, out Guid pguidRelativeTo, out int px, out int py, out int pcx, out int pcy) { throw new NotImplementedException(); }
        public void GetGuidProperty(int propid, out Guid pguid) { throw new NotImplementedException(); }
        public void SetGuidProperty(int propid, ref Guid rguid) { throw new NotImplementedException(); }
        public void QueryViewInterface(ref Guid riid, out IntPtr ppv) { throw new NotImplementedException(); }
        public int IsOnScreen() { throw new NotImplementedException(); }
    }

    /// <summary>The package's "LogidexPackageServices" object: frames by GUID, user roles, F1 help.</summary>
    public sealed class Controller : PackageController
    {
        public const string Views = "com.selrorex.VSAddIn.AssetUserAddIn.Views.";
        public static readonly Dictionary<Guid, string[]> Windows = new Dictionary<Guid, string[]>
        {
            [new Guid("61212654-783A-44F9-99E2-BC2FA6A4E783")] = new[] { "LibraryTreeCtrl", "Explorer" },
            [new Guid("D7370093-1670-4032-B49E-462CE4A38C75")] = new[] { "SearchResultCtrl", "Search Result" },
            [new Guid("AD2AB7AB-5DBD-4C2A-9AB0-79E4DDFCE190")] = new[] { "InfoViewCtrl", "Information" },
            [new Guid("9928C3CF-3F27-4C8A-ADFD-4DC59604581A")] = new[] { "GRMViewCtrl", "Reference Model" },
        };
        public readonly Dictionary<Guid, Frame> Frames = new Dictionary<Guid, Frame>();
        readonly Form owner;
        readonly Action<string> log;
        string roles = "";

        public Controller(Form owner, Action<string> log) { this.owner = owner; this.log = log; }

        public void SetUserRoles(string pszUserRoles) { roles = pszUserRoles; log("User roles: " + roles); }
        public string GetUserRoles() { return roles; }
        public void DisplayTopicFromF1Keyword(string pszKeyword) { log("F1 help topic: " + pszKeyword); }
        public void AddWindowFrame(WindowWrapper pWindowWrapper) { Frame f = (Frame)pWindowWrapper; Frames[f.Kind] = f; }

        public WindowWrapper GetWindowFrame(string btWindowKind)
        {
            Frame f;
            return Frames.TryGetValue(new Guid(btWindowKind), out f) ? f : null;
        }

        /// <summary>
        /// The frame is registered before the control is built, so that a lookup during the build sees a
        /// frame whose WindowObject is still null ("in process of creation").
        /// </summary>
        public WindowWrapper CreateWindowFrame(string btWindowKind)
        {
            Guid kind = new Guid(btWindowKind);
            string[] entry;
            Type type = Windows.TryGetValue(kind, out entry) ? HostWindow.FindType(Views + entry[0], "com.selrorex.VSAddIn.AssetUserAddIn") : null;
            if (type == null) { log("No tool window control for " + btWindowKind + (entry == null ? "" : " (" + Views + entry[0] + " is not loaded)")); return null; }
            Frame frame = new Frame(kind, entry[1], f => Frames.Remove(f.Kind));
            Frames[kind] = frame;
            frame.Form.Owner = owner;
            frame.Form.Location = new Point(owner.Right + 10 + 30 * Frames.Count, owner.Top + 30 * Frames.Count);
            try
            {
                Control control = (Control)Activator.CreateInstance(type);
                control.Dock = DockStyle.Fill;
                frame.Form.Controls.Add(control);
                _ = frame.Form.Handle; // VS creates the pane's window with the frame: controls may Invoke before Show
                frame.WindowObject = control;
                return frame;
            }
            catch
            {
                Frames.Remove(kind);
                throw;
            }
        }
    }

    /// <summary>The package: its automation objects and its menu command handler.</summary>
    public sealed class Package
    {
        public readonly MenuEvents Events = new MenuEvents();
        public readonly Controller Controller;
        static readonly string[] WindowCommands = // 256-259
            { "{D7370093-1670-4032-B49E-462CE4A38C75}", "{61212654-783A-44F9-99E2-BC2FA6A4E783}", "{AD2AB7AB-5DBD-4C2A-9AB0-79E4DDFCE190}", "{9928C3CF-3F27-4C8A-ADFD-4DC59604581A}" };

        public Package(Form owner, Action<string> log) { Controller = new Controller(owner, log); }

        public object GetAutomationObject(string name)
        {
            return name == AutomationObjectNames.LogidexPackageEvents ? Events : name == AutomationObjectNames.LogidexPackageServices ? (object)Controller : null;
        }

        /// <summary>256-259 show (or create) their tool window; every id then goes to the add-in.</summary>
        public void Exec(int id)
        {
            if (id >= (int)MenuCommands.icmdLogidexSearchWin && id <= (int)MenuCommands.icmdLogidexReferenceModelWin)
            {
                string kind = WindowCommands[id - (int)MenuCommands.icmdLogidexSearchWin];
                WindowWrapper frame = Controller.GetWindowFrame(kind) ?? Controller.CreateWindowFrame(kind);
                frame?.WindowFrame.Show();
            }
            Events.FireMenuCommandEvent(id);
        }
    }
}
