/*
 * Paints a WinForms menu item itself: a shaded left stripe, an icon or check glyph centered in
 * that stripe, the text and, in submenus, a right-hand shortcut label. The static constructor
 * blends system colors once for all items. OnMeasureItem sizes the item and stores the shortcut's
 * display text in a field that DrawMenuText reads later, so measuring must happen before a
 * shortcut can appear. OnDrawItem paints the background, then the icon or glyphs, then the
 * separator or text. An item whose Parent is the main menu is treated as top-level and gets no
 * stripe, centered text and no shortcut.
 */
using System;
using System.Windows.Forms;
using System.Drawing;


namespace com.selrorex.VSAddIn.AssetUserAddIn.Controls
{
	/// <summary>
	/// Summary description for LLMenuItem.
	/// </summary>
	public class LLMenuItem : MenuItem
	{
		#region data 
		// desktop colors
		private static Color window; 
		private static Color backcolor; 
		private static Color barcolor; 
		private static Color selectioncolor;
		private static Color framecolor; 

		// size of icons
		private static int iconSize = System.Windows.Forms.SystemInformation.SmallIconSize.Width + 5;
		private static int BITMAP_SIZE = 16; // size of 3D tick bitmap
		/// <summary>
		/// With a 16-pixel small icon, iconSize is 21 and the stripe 26 pixels wide, which leaves 5
		/// pixels on each side of a 16-pixel glyph centered in it.
		/// </summary>
		private static int STRIPE_WIDTH = iconSize + 5; // width of left opening stripe
		private object tag;
		#endregion //data

		#region ctor
		// static initializer
		static LLMenuItem() {
			// read Desktop colors
			window = SystemColors.Window; 
			backcolor = SystemColors.ControlLightLight; 
			barcolor = SystemColors.Control; 
			selectioncolor = SystemColors.Highlight;
			framecolor = SystemColors.Highlight;

			// calculate menu colors
			int a, rr, gg, bb, r, g, b;

			// Window supplies the base channels rr, gg and bb; each derived color moves from
			// Window toward a system color by a fraction, computed in integer math as (difference
			// * n) / 5.
			a = window.A; rr = window.R; gg = window.G; bb = window.B;
			a = backcolor.A; r = backcolor.R; g = backcolor.G; b = backcolor.B; 
			backcolor = Color.FromArgb(
				rr - ((rr - r) * 2/5),
				gg - ((gg - g) * 2/5),
				bb - ((bb - b) * 2/5));
  			a = barcolor.A; r = barcolor.R; g = barcolor.G; b = barcolor.B; 
			// The bar color goes four fifths of the way toward Control: a Window red of 255 and a
			// Control red of 240 give 255 - (15*4/5) = 243.
			barcolor = Color.FromArgb(
				rr - ((rr - r) * 4/5),
				gg - ((gg - g) * 4/5),
				bb - ((bb - b) * 4/5));
			a = selectioncolor.A; r = selectioncolor.R; g = selectioncolor.G; b = selectioncolor.B; 
			// Selection goes two fifths of the way toward Highlight: a Highlight red of 0 gives
			// 255 - (255*2/5) = 153. The three-argument FromArgb makes all three results opaque.
			selectioncolor = Color.FromArgb(
				rr - ((rr - r) * 2/5),
				gg - ((gg - g) * 2/5),
				bb - ((bb - b) * 2/5));
		}

		/// <summary>
		/// Glyphs and icons are centered vertically with this height, four pixels above the system
		/// menu height, while OnMeasureItem reports the menu height plus two.
		/// </summary>
		private int itemHeight = SystemInformation.MenuHeight + 4;
		/// <summary>
		/// Stays empty until OnMeasureItem runs for an item with a shortcut.
		/// </summary>
		private string shortcuttext = "";

		/// <summary>
		/// Every constructor sets OwnerDraw so that WinForms calls the OnMeasureItem and OnDrawItem
		/// overrides below.
		/// </summary>
		public LLMenuItem() {
			OwnerDraw = true;
		}

		private LLMenuItem(string name) : base (name) {
			OwnerDraw = true;
		}

		public LLMenuItem(string name, EventHandler handler) : base (name, handler) {
			OwnerDraw = true;
		}

		private LLMenuItem(string name, MenuItem[] items) : base (name, items) {
			OwnerDraw = true;
		}

		private LLMenuItem(string name, EventHandler handler, Shortcut shortcut) : base (name, handler, shortcut) {
			OwnerDraw = true;
		}

		private LLMenuItem(MenuMerge mergeType, int mergeOrder, Shortcut shortcut, string name, EventHandler onClick, EventHandler onPopup, EventHandler onSelect, MenuItem[] items) : base (mergeType, mergeOrder, shortcut, name, onClick, onPopup, onSelect, items) {
			OwnerDraw = true;
		}

		/// <summary>
		/// The image constructors chain to a text constructor and then store the image, which
		/// OnDrawItem paints in place of the check glyphs.
		/// </summary>
		private LLMenuItem(string name, Image img) : this(name) {
			icon = img;
		}

		private LLMenuItem(string name, EventHandler handler, Image img) : this(name, handler) {
			icon = img;
		}

		private LLMenuItem(string name, EventHandler handler, Shortcut shortcut, Image img) : this(name, handler, shortcut) {
			icon = img;
		}
		#endregion //ctor

		#region properties
		/// <summary>
		/// DrawIcon fills this lazily from ColorUtil.getNormalBitmap the first time the item is
		/// drawn enabled and unselected, then reuses it.
		/// </summary>
		private Image normalImage;

		private Image icon = null;
		public Image Icon {
			get { return icon; }
			set { icon = value; }
		}

		public object Tag{
			get{return tag;}
			set{tag = value;}
		}

	
		#endregion /properties

		#region operations
		protected override void OnMeasureItem(System.Windows.Forms.MeasureItemEventArgs e) {
			base.OnMeasureItem(e);

			// The display string is computed here and kept for DrawMenuText, which paints it only
			// for submenu items.
			if (this.Shortcut != Shortcut.None) {
				shortcuttext = Utility.Util.getDisplayTitleForShortcut(this.Shortcut);
			}

			// A separator, whose text is a single dash, gets a fixed 3-pixel-high slot, and
			// DrawSeparator draws its line at the vertical middle.
			if (Text == "-") { // separator
				e.ItemHeight = 3;
				e.ItemWidth = 4;
			} else {
				// Only submenu items include the shortcut in their measured width, since only they
				// draw it. Every item gets a fixed 50 pixels added to the text width.
				bool toplevel = Parent == Parent.GetMainMenu();
				int width = toplevel ? (int)e.Graphics.MeasureString(Text, SystemInformation.MenuFont).Width :
					(int)e.Graphics.MeasureString(Text + shortcuttext, SystemInformation.MenuFont).Width;
				int rest = 2;
				e.ItemHeight = SystemInformation.MenuHeight + rest;
				// Example: text 60 pixels wide gives an item width of 110.
				e.ItemWidth = width + 50;
			}
		}

		protected override void OnDrawItem(System.Windows.Forms.DrawItemEventArgs e) {
			base.OnDrawItem(e);
			Graphics g = e.Graphics;
			Rectangle bounds = e.Bounds;
			bool selected = (e.State & DrawItemState.Selected) > 0;
			Menu parent = Parent;
			MainMenu menu = Parent.GetMainMenu();
			// The background goes first so the glyphs and text paint over it.
			DrawBackground(g, bounds, e.State);

			// An icon replaces the check and radio glyphs, so a checked item that has an icon
			// shows no checkmark.
			if (icon != null) {
				DrawIcon(g, bounds, selected);
			} else {
				if (Checked) {
					DrawCheckmark(g, bounds, selected);
				}

				if (RadioCheck) {
					DrawRadioCheckmark(g, bounds, selected);
				}
			}

			if (Text == "-") {
				// separator
				DrawSeparator(g, bounds);
			} else {
				// menu item text
				DrawMenuText(g, bounds, Text, e.State);
			}
		}
		#endregion

		#region painting

		private void DrawRadioCheckmark(Graphics g, Rectangle bounds, bool selected) {
			// The glyph is centered vertically by itemHeight rather than by the bounds height: a
			// MenuHeight of 19 gives an itemHeight of 23 and an offset of 3 pixels.
			int top = bounds.Top + (itemHeight - BITMAP_SIZE) / 2;
			int left = bounds.Left + (STRIPE_WIDTH - BITMAP_SIZE) / 2; 
							
			// draw radio 
			ControlPaint.DrawMenuGlyph(g, 
				new Rectangle(left, top, BITMAP_SIZE, BITMAP_SIZE), 
				MenuGlyph.Bullet);

			// The frame starts one pixel outside the glyph, and DrawRectangle spans one pixel more
			// than the size passed, so 17 yields an 18-pixel square around the 16-pixel glyph.
			g.DrawRectangle(new Pen(framecolor), 
				left - 1, top - 1, BITMAP_SIZE + 1, BITMAP_SIZE + 1);
		}

		private void DrawCheckmark(Graphics g, Rectangle bounds, bool selected) {
			int top = bounds.Top + (itemHeight - BITMAP_SIZE) / 2;
			int left = bounds.Left + (STRIPE_WIDTH - BITMAP_SIZE) / 2; 

			ControlPaint.DrawMenuGlyph(g, 
				new Rectangle(left, top, BITMAP_SIZE, BITMAP_SIZE), 
				MenuGlyph.Checkmark);

			g.DrawRectangle(new Pen(framecolor), 
				left - 1, top - 1, BITMAP_SIZE + 1, BITMAP_SIZE + 1);
		}

		private void DrawIcon(Graphics g, Rectangle bounds, bool selected) {
			int top = bounds.Top + (itemHeight - BITMAP_SIZE) /2;
			int left = bounds.Left + (STRIPE_WIDTH - BITMAP_SIZE) / 2; 

			if (Enabled) {
				// When the item is selected, a dark disabled-style copy one pixel to the right
				// acts as a shadow, and the icon itself is drawn one pixel higher, so it looks
				// lifted.
				if (selected) {
					ControlPaint.DrawImageDisabled(g, icon, left + 1, top, Color.Black);
					g.DrawImage(icon, left, top - 1);
				} else {
					// calculate normal icon
					if (normalImage == null) {
						normalImage = ColorUtil.getNormalBitmap(icon);
					}
					g.DrawImage(normalImage, left + 1, top);
				}
			} else {
				ControlPaint.DrawImageDisabled(g, icon, left + 1, top, SystemColors.HighlightText);
			}
		}

		private void DrawSeparator(Graphics g, Rectangle bounds) {
			// The line sits at the vertical middle and runs from past the stripe (28 pixels in
			// with a 21-pixel iconSize) to 2 pixels before the right edge.
			int y = bounds.Y + bounds.Height / 2;
			g.DrawLine(
				new Pen(SystemColors.ControlDark), 
				bounds.X + iconSize + 7, y, bounds.X + bounds.Width - 2, y);
		}

		private void DrawBackground(Graphics g, Rectangle bounds, DrawItemState state) {
			bool selected = (state & DrawItemState.Selected) > 0;
			// Highlighted means selected or hot-lit; a top-level item that is only hot-lit drops
			// to the enabled or disabled branches below.
			if (selected || ((state & DrawItemState.HotLight) > 0)) { 
				if (Parent == Parent.GetMainMenu() && (state & DrawItemState.Selected) > 0) {
					// An open top-level item is shrunk by one pixel on each side, filled with the
					// bar color and bordered on the left, right and top only, which leaves the
					// bottom open toward its dropdown.
					bounds.Inflate(-1, 0);
					g.FillRectangle(new SolidBrush(barcolor), bounds);
					ControlPaint.DrawBorder3D(g, bounds.Left, bounds.Top, bounds.Width, bounds.Height, Border3DStyle.Flat, Border3DSide.Left | Border3DSide.Right | Border3DSide.Top);
				} else if (Enabled) {
					g.FillRectangle(new SolidBrush(selectioncolor), bounds);
					// Width and height minus one keep the outline inside the bounds, since
					// DrawRectangle spans one pixel more than its size.
					g.DrawRectangle(new Pen(framecolor), 
						bounds.X, bounds.Y, bounds.Width - 1, bounds.Height - 1);
				} else {
					// A disabled highlighted item is painted like an unhighlighted submenu item.
					g.FillRectangle(new SolidBrush(barcolor), bounds);
					bounds.X += STRIPE_WIDTH;
					bounds.Width -= STRIPE_WIDTH;
					g.FillRectangle(new SolidBrush(backcolor), bounds);
				}
			} else {
				if (Parent != Parent.GetMainMenu()) {
					// In a submenu the first STRIPE_WIDTH pixels get the bar color and the rest
					// gets the lighter back color.
					g.FillRectangle(new SolidBrush(barcolor), bounds);
					bounds.X += STRIPE_WIDTH;
					bounds.Width -= STRIPE_WIDTH;
					g.FillRectangle(new SolidBrush(backcolor), bounds);
				} else {
					g.FillRectangle(SystemBrushes.Control, bounds);
				}
			}
		}

		private void DrawMenuText(Graphics g, Rectangle bounds, string text, DrawItemState state) {
			StringFormat strft = new StringFormat();
			strft.HotkeyPrefix = ((state & DrawItemState.NoAccelerator) > 0 ? 
				System.Drawing.Text.HotkeyPrefix.Hide : 
				System.Drawing.Text.HotkeyPrefix.Show);
			bool toplevel = (Parent == Parent.GetMainMenu());
			if (toplevel) {
				// remove '&' char for toplevel menus
				int idx = text.IndexOf("&");
				if (idx != -1) {
					text = text.Remove(idx, 1);
				}
			}

			// center horizontally
			int menutextwidth = (int)g.MeasureString(text, SystemInformation.MenuFont).Width;
			// Top-level text is centered: bounds 110 wide and text 60 wide put it at left + 25.
			// Submenu text starts after the stripe, at iconSize + 10.
			int left = toplevel ? 
				bounds.Left + (int)(bounds.Width - menutextwidth) / 2 : 
				bounds.Left + iconSize + 10;

			int rest = 4;
			if (toplevel) rest = 2;
			int top = bounds.Top + rest;

			Brush brush = null; 
			if (!Enabled) { 
				brush = new SolidBrush(SystemColors.GrayText); 
			} else { 
				brush = new SolidBrush(SystemColors.MenuText); 
			} 

			g.DrawString(text, SystemInformation.MenuFont, brush, 
				left, top, strft);
			if (!toplevel) {
				// The right-to-left flag is added only after the item text is drawn, so it affects
				// just the shortcut, which then runs leftward from the given x, 10 pixels short of
				// the width.
				strft.FormatFlags |= StringFormatFlags.DirectionRightToLeft;
				g.DrawString(shortcuttext, SystemInformation.MenuFont, brush, 
					bounds.Width - 10, 
					bounds.Top + rest, strft);
			}
		}
		#endregion //painting
	}
}
