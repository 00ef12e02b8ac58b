// Stands in for Crownwood.Magic.Menus (MenuCommand, PopupMenu): commands shown as a WinForms ContextMenu.
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;
using Crownwood.Magic.Collections;

namespace Crownwood.Magic.Collections
{
	public class MenuCommandCollection : Collection<Crownwood.Magic.Menus.MenuCommand>
	{
		public void AddRange(Crownwood.Magic.Menus.MenuCommand[] commands)
		{
			foreach (Crownwood.Magic.Menus.MenuCommand c in commands) Add(c);
		}
	}
}

namespace Crownwood.Magic.Menus
{
	public class MenuCommand
	{
		public MenuCommand(string text) { Text = text; }
		public MenuCommand(string text, EventHandler clickHandler) : this(text) { Click += clickHandler; }
		// The image is not shown: a ContextMenu item has none.
		public MenuCommand(string text, ImageList imageList, int imageIndex, EventHandler clickHandler) : this(text, clickHandler) { }

		public string Text { get; set; }
		public bool Enabled { get; set; } = true;
		public object Tag { get; set; }
		public MenuCommandCollection MenuCommands { get; } = new MenuCommandCollection();
		public event EventHandler Click;

		// The click is raised with this command as sender, as handlers cast it back.
		internal MenuItem ToMenuItem()
		{
			MenuItem item = new MenuItem(Text);
			item.Enabled = Enabled;
			foreach (MenuCommand child in MenuCommands) item.MenuItems.Add(child.ToMenuItem());
			if (MenuCommands.Count == 0) item.Click += delegate { if (Click != null) Click(this, EventArgs.Empty); };
			return item;
		}
	}

	public class PopupMenu
	{
		public MenuCommandCollection MenuCommands { get; } = new MenuCommandCollection();

		// Shows the commands at a screen point and returns once the menu is closed.
		public void TrackPopup(Point screenPos)
		{
			Control owner = Form.ActiveForm;
			foreach (Form f in Application.OpenForms)
				if (f.Visible && f.Bounds.Contains(screenPos) && (owner == null || !owner.Bounds.Contains(screenPos))) owner = f;
			if (owner == null) return;
			ContextMenu menu = new ContextMenu();
			foreach (MenuCommand c in MenuCommands) menu.MenuItems.Add(c.ToMenuItem());
			menu.Show(owner, owner.PointToClient(screenPos));
		}
	}
}
