// Stands in for Crownwood.Magic.Controls.TabControl/TabPage: a drawn tab strip over pages shown one at a time.
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;

namespace Crownwood.Magic.Collections
{
	// Tells its owner about every page added or removed.
	public class PageCollection<T> : Collection<T> where T : Crownwood.Magic.Controls.TabPage
	{
		internal Action<T> Added;
		internal Action<T, int> Removed;

		public void AddRange(T[] pages) { foreach (T p in pages) Add(p); }

		protected override void InsertItem(int index, T item) { base.InsertItem(index, item); if (Added != null) Added(item); }
		protected override void RemoveItem(int index) { T p = this[index]; base.RemoveItem(index); if (Removed != null) Removed(p, index); }
		protected override void ClearItems() { while (Count > 0) RemoveItem(Count - 1); }
	}

	public class TabPageCollection : PageCollection<Crownwood.Magic.Controls.TabPage> { }
}

namespace Crownwood.Magic.Controls
{
	public class TabPage : Panel
	{
		private string title = "";
		private Control control;
		private int imageIndex = -1;

		public TabPage() { }
		public TabPage(string title, Control control) { Title = title; Control = control; }

		public string Title { get { return title; } set { title = value; Changed(); } }
		public int ImageIndex { get { return imageIndex; } set { imageIndex = value; Changed(); } }
		public bool Selected { get; set; }

		// The single control that fills the page.
		public Control Control
		{
			get { return control; }
			set
			{
				if (control != null) Controls.Remove(control);
				control = value;
				if (control != null) { control.Dock = DockStyle.Fill; Controls.Add(control); }
			}
		}

		protected virtual void Changed() { if (Parent != null) Parent.Invalidate(); }
	}

	public class TabControl : Control
	{
		public enum VisualAppearance { MultiDocument, MultiBox }

		private const int CloseWidth = 18;
		private TabPage selected;

		public TabControl()
		{
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
			TabPages.Added = delegate (TabPage p) { p.Visible = false; p.Dock = DockStyle.Fill; Controls.Add(p); if (selected == null) SelectedTab = p; Invalidate(); };
			TabPages.Removed = delegate (TabPage p, int index)
			{
				Controls.Remove(p);
				if (p == selected) { selected = null; p.Selected = false; SelectedIndex = Math.Min(index, TabPages.Count - 1); if (selected == null) OnSelectionChanged(); }
				Invalidate();
			};
		}

		public Crownwood.Magic.Collections.TabPageCollection TabPages { get; } = new Crownwood.Magic.Collections.TabPageCollection();
		/// <summary>
		/// Appearance and ShowArrows are only stored in this stub: the strip is drawn the same way
		/// for both appearances and never gets scroll arrows, whereas the Magic control draws its
		/// tabs in a different style for each appearance and can show arrow buttons to scroll the
		/// tabs.
		/// </summary>
		public VisualAppearance Appearance { get; set; }
		public bool IDEPixelArea { get; set; }
		public bool IDEPixelBorder { get; set; }
		public bool ShowClose { get; set; }
		public bool ShowArrows { get; set; }
		public bool DragOverSelect { get; set; }
		public bool DragFromControl { get; set; }
		public ImageList ImageList { get; set; }
		public Crownwood.Magic.Menus.PopupMenu ContextPopupMenu { get; set; }
		public event EventHandler SelectionChanged;
		public event EventHandler ClosePressed;

		public TabPage SelectedTab
		{
			get { return selected; }
			set
			{
				if (value == selected || (value != null && !TabPages.Contains(value))) return;
				if (selected != null) { selected.Selected = false; selected.Visible = false; }
				selected = value;
				if (selected != null) { selected.Selected = true; selected.Visible = true; selected.BringToFront(); }
				Invalidate();
				OnSelectionChanged();
			}
		}

		public int SelectedIndex
		{
			get { return selected == null ? -1 : TabPages.IndexOf(selected); }
			set { if (value >= 0 && value < TabPages.Count) SelectedTab = TabPages[value]; }
		}

		private int HeaderHeight { get { return Font.Height + 10; } }
		public Rectangle TabsAreaRect { get { return new Rectangle(0, 0, Width - (ShowClose ? CloseWidth : 0), HeaderHeight); } }
		public override Rectangle DisplayRectangle { get { return new Rectangle(0, HeaderHeight, Width, Math.Max(0, Height - HeaderHeight)); } }

		public TabPage TabPageFromPoint(Point pt)
		{
			for (int i = 0; i < TabPages.Count; i++)
				if (TabRect(i).Contains(pt)) return TabPages[i];
			return null;
		}

		private Rectangle TabRect(int index)
		{
			int x = 2;
			for (int i = 0; ; i++)
			{
				TabPage p = TabPages[i];
				int w = TextRenderer.MeasureText(p.Title ?? "", Font).Width + 12 + (HasImage(p) ? 18 : 0);
				if (i == index) return new Rectangle(x, 2, w, HeaderHeight - 2);
				x += w;
			}
		}

		private bool HasImage(TabPage p) { return ImageList != null && p.ImageIndex >= 0 && p.ImageIndex < ImageList.Images.Count; }
		private Rectangle CloseRect { get { return new Rectangle(Width - CloseWidth, 2, CloseWidth - 2, HeaderHeight - 4); } }

		protected virtual void OnSelectionChanged() { if (SelectionChanged != null) SelectionChanged(this, EventArgs.Empty); }

		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			g.FillRectangle(SystemBrushes.Control, TabsAreaRect);
			g.DrawLine(SystemPens.ControlDark, 0, HeaderHeight - 1, Width, HeaderHeight - 1);
			for (int i = 0; i < TabPages.Count; i++)
			{
				TabPage p = TabPages[i];
				Rectangle r = TabRect(i);
				if (p == selected) g.FillRectangle(SystemBrushes.Window, r);
				g.DrawRectangle(SystemPens.ControlDark, r.X, r.Y, r.Width, r.Height);
				int tx = r.X + 6;
				if (HasImage(p)) { ImageList.Draw(g, tx, r.Y + (r.Height - 16) / 2, 16, 16, p.ImageIndex); tx += 18; }
				TextRenderer.DrawText(g, p.Title, Font, new Rectangle(tx, r.Y, r.Right - tx, r.Height), ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
			}
			if (ShowClose) TextRenderer.DrawText(g, "x", Font, CloseRect, ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
			base.OnPaint(e);
		}

		// A left click selects the tab under it before MouseDown handlers run; a right click leaves the selection.
		protected override void OnMouseDown(MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				if (ShowClose && CloseRect.Contains(e.Location)) { if (ClosePressed != null) ClosePressed(this, EventArgs.Empty); return; }
				TabPage p = TabPageFromPoint(e.Location);
				if (p != null) SelectedTab = p;
			}
			base.OnMouseDown(e);
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			if (e.Button == MouseButtons.Right && ContextPopupMenu != null && TabsAreaRect.Contains(e.Location)) ContextPopupMenu.TrackPopup(PointToScreen(e.Location));
		}

		protected override void OnDragOver(DragEventArgs e)
		{
			if (DragOverSelect)
			{
				TabPage p = TabPageFromPoint(PointToClient(new Point(e.X, e.Y)));
				if (p != null) SelectedTab = p;
			}
			base.OnDragOver(e);
		}
	}
}
