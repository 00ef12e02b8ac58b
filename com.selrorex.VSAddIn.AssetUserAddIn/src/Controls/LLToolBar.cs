/*
 * A custom-painted toolbar control whose buttons are child controls placed left to right along one
 * row, starting at x = OFFSET. It listens to its button collection: after an insert it adds and
 * lays out the button, after a removal it drops the child at that index and lays out the rest, and
 * clearing removes every button control. Child order in Controls is kept equal to collection order
 * because removal works by index. Images come from ImageList through each button's ImageIndex, and
 * buttons call OnCliked and OnDropDown to raise the toolbar's events.
 */
using System;
using System.Runtime; 
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Drawing.Design;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Controls
{
	// Summary description for LLToolBar.
	[Designer (typeof (LLToolBarDesigner))]
	[ToolboxItem(true)]
	public class LLToolBar :  System.Windows.Forms.Control
	{
		private ImageList _ImageList;
		private Size _ButtonSize;
		private LLToolBarButtonCollection _Buttons;
		private int OFFSET;

		public LLToolBar()
		{
			SetStyle(ControlStyles.DoubleBuffer | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);
			OFFSET = 1;
			_ButtonSize = new Size(24, 23);
			_Buttons = new LLToolBarButtonCollection();
			_Buttons.Clearing += new CollectionClearEventHandler(OnClearingItems);
			_Buttons.Cleared += new CollectionClearEventHandler(OnClearedItems);
			_Buttons.Inserting += new CollectionChangeEventHandler(OnInsertingItem);
			_Buttons.Inserted += new CollectionChangeEventHandler(OnInsertedItem);
			_Buttons.Removing += new CollectionChangeEventHandler(OnRemovingItem);
			_Buttons.Removed += new CollectionChangeEventHandler(OnRemovedItem);
		}

		protected virtual void OnClearingItems(object sender, EventArgs e)
		{
			foreach(LLToolBarButton button in _Buttons)
				RemoveButton(button);
		}

		protected virtual void OnClearedItems(object sender, EventArgs e)
		{
		}

		protected virtual void OnInsertingItem(object sender, CollectionChangeEventArgs e)
		{
		}

		protected virtual void OnInsertedItem(object sender, CollectionChangeEventArgs e)
		{
			// The inserted button is taken from the sender, so this depends on Inserted being
			// raised with the button as sender; any other sender gives null.
			LLToolBarButton tbb = sender as LLToolBarButton;
			InsertButton(e.Index, tbb);
		}

		protected virtual void OnRemovingItem(object sender, CollectionChangeEventArgs e)
		{
		}

		protected virtual void OnRemovedItem(object sender, CollectionChangeEventArgs e)
		{
			RemoveButtonAt(e.Index);
		}

		public Image GetImageForButton(LLToolBarButton b) 
		{
			// Returns null when there is no ImageList or the index is out of range, for example
			// ImageIndex 3 with three images.
			if (_ImageList != null && b.ImageIndex > -1 && b.ImageIndex < _ImageList.Images.Count) 
			{
				return _ImageList.Images[b.ImageIndex];
			}

			return null;
		}

		private void InsertButton(int index, LLToolBarButton o)
		{
			int nextToolbarButtonsPosx = OFFSET;

			// The start x is OFFSET plus the widths of all buttons before index: two 24-pixel
			// buttons before it put the new one at 49.
			for (int i = 0; i < index; i++)
			{
				
				LLToolBarButton tempButton = (LLToolBarButton)Buttons[i];
				nextToolbarButtonsPosx = nextToolbarButtonsPosx + tempButton.Width;
			}

			Size size = o.ComputeSize(ButtonSize);
			o.Bounds = new Rectangle(nextToolbarButtonsPosx, 1, size.Width, size.Height);

			Image img = GetImageForButton(o);
			if (img != null) o.Image = img;

			Controls.Add(o);
			// Moving the new child to the collection index lets Controls.RemoveAt in
			// RemoveButtonAt remove the matching button.
			Controls.SetChildIndex(o, index);

			// adjust all tools following the added one
			for (int i = index; i < _Buttons.Count; i++)
			{
				LLToolBarButton b = (LLToolBarButton)Buttons[i];
				size = b.ComputeSize(ButtonSize);
				b.Bounds = new Rectangle(nextToolbarButtonsPosx, 1, size.Width, size.Height);
				nextToolbarButtonsPosx += b.Width ;
			}
		}

		private void RemoveButton(LLToolBarButton o)
		{
			Controls.Remove(o);
		}

		private void RemoveButtonAt(int index)
		{
			// Removing by position depends on child order matching collection order, which
			// InsertButton keeps.
			Controls.RemoveAt(index);

			// reposition buttons

			int nextToolbarButtonsPosx = OFFSET;

			for (int i = 0; i < index; i++)
			{
				
				LLToolBarButton tempButton = (LLToolBarButton)Buttons[i];
				nextToolbarButtonsPosx = nextToolbarButtonsPosx + tempButton.Width;
			}

			for (int i = index; i < _Buttons.Count; i++)
			{
				LLToolBarButton b = (LLToolBarButton)Buttons[i];
				Size size = b.ComputeSize(ButtonSize);
				b.Bounds = new Rectangle(nextToolbarButtonsPosx, 1, size.Width, size.Height);
				nextToolbarButtonsPosx += b.Width ;
			}

			Invalidate();
		}

		[Category("Misc")]
		[DefaultValue(typeof(Size),"new Size(24, 23)")]
		public Size ButtonSize
		{
			get { return _ButtonSize; }
			set { _ButtonSize = value; }
		}
		
		public ImageList ImageList 
		{
			get 
			{
				return _ImageList;
			}
			set 
			{
				_ImageList = value;
				// Every button's image is reassigned, including null for buttons whose index is
				// out of range in the new list.
				foreach (LLToolBarButton b in _Buttons) 
				{
					b.Image = GetImageForButton(b);
				}
			}	
		}
    
		[Category("Behavior")]
		[DesignerSerializationVisibility (DesignerSerializationVisibility.Content)]
		public LLToolBarButtonCollection Buttons { get { return _Buttons; } }

		protected override void OnSizeChanged(EventArgs e) 
		{
			// adjust visibility of buttons
			Rectangle bounds = this.ClientRectangle;
			for (int i = 0; i < Buttons.Count; i++) {
				LLToolBarButton b = Buttons[i];
				Rectangle r = b.Bounds;
				// Only a button whose whole bounds fit in the client area stays visible; one that
				// is partly cut off is hidden.
				if (bounds.Contains(r)) {
					b.Visible = true;
				} else {
					b.Visible = false;
				}
			}
			base.OnSizeChanged (e);
		}

		protected override void OnPaint(PaintEventArgs e) 
		{
			base.OnPaint (e);
			Graphics g = e.Graphics;
			// background
			DrawBackground(g);
		}


		private void DrawBackground(Graphics g) {
			int w = Width;
			int h = Height;
			// Twelve points trace the outline with each corner cut by one pixel, which gives
			// slightly rounded corners.
			Point[] p = new Point[] {new Point(1, 0), new Point(w - 1, 0),
										new Point(w - 1, 1), new Point(w, 1),
										new Point(w, h - 1), new Point(w - 1, h - 1),
										new Point(w - 1, h), new Point(1, h),
										new Point(1, h - 1), new Point(0, h - 1),
										new Point(0, 1), new Point(1, 1)};
			GraphicsPath gp = new GraphicsPath();
			gp.AddLines(p);
			// The Region is rebuilt on every paint, so the control's shape follows its current
			// size.
			this.Region = new Region(gp);
			g.FillPath(new SolidBrush(ColorUtil.VSNetControlColor), gp);
		}
		public event LLToolBarButtonClickEventHandler ButtonClick;
		public event LLToolBarButtonClickEventHandler ButtonDropDown;
		internal void OnCliked(LLToolBarButton b) {
			// The event is raised only when a handler is attached, and the args carry the button.
			if (ButtonClick != null) {
				LLToolBarButtonClickEventArgs args = new LLToolBarButtonClickEventArgs(b);
				ButtonClick(this, args);
			}
		}
		internal void OnDropDown(LLToolBarButton b) {
			if (ButtonDropDown != null) {
				LLToolBarButtonClickEventArgs args = new LLToolBarButtonClickEventArgs(b);
				ButtonDropDown(this, args);
			}
		}
	}
}
