/*
 * Draws a toolbar button itself in one of three styles: a plain button, a separator, or a
 * drop-down that opens a context menu from an extra strip. The mouse and focus handlers only
 * update two flags, mouseEnter and mousePressed, and invalidate. OnPaint then picks a DrawState
 * from those flags, Enabled and the live cursor position, and paint sends it to the style's
 * drawing routine. Button size, click and drop-down notifications and image lookup all go through
 * ParentToolbar, so the button must sit inside an LLToolBar. Setting Image builds cached normal
 * and gray bitmaps through ColorUtil.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Controls
{
	/// <summary>
	/// Summary description for LLToolBarButton.
	/// </summary>
	public partial class LLToolBarButton : Control
	{
		/// <summary>
		/// Double buffering together with UserPaint and AllPaintingInWmPaint makes all drawing
		/// happen in OnPaint into an off-screen buffer, with no separate background erase that
		/// could flicker; the style defaults to Button.
		/// </summary>
		public LLToolBarButton()
		{
			SetStyle(ControlStyles.DoubleBuffer|
				ControlStyles.UserPaint     | 
				ControlStyles.AllPaintingInWmPaint, 
				true);
			style = LLToolBarButtonStyle.Button;
		}

		/// <summary>
		/// Same paint setup as the default constructor with a caller-chosen style;
		/// LLToolBarButtonCollection.Add(style) creates buttons through this one.
		/// </summary>
		public LLToolBarButton(LLToolBarButtonStyle style) 
		{
			SetStyle(ControlStyles.DoubleBuffer|
				ControlStyles.UserPaint     | 
				ControlStyles.AllPaintingInWmPaint, 
				true);
			this.style = style;
		}

		/// <summary>
		/// Hover and press flags written by the mouse handlers and read by OnPaint and DrawBorder;
		/// disabling the button clears both.
		/// </summary>
		private bool mouseEnter = false;
		private bool mousePressed = false;

		/// <summary>
		/// Cached bitmaps made from Image by ColorUtil: backImage through getGrayBitmap,
		/// normalImage through getNormalBitmap; ImageIndex clears both before fetching a new Image.
		/// </summary>
		private Image backImage;
		private Image normalImage;

		private Image image;
		/// <summary>
		/// Text that is null, empty or only whitespace turns the shared ToolTip off instead of
		/// registering an empty tip; any other text turns it back on and attaches the text to this
		/// control.
		/// </summary>
		public string ToolTipText 
		{
			get 
			{
				return _ToolTipText;
			}
			set 
			{
				_ToolTipText = value;

				if(null == _ToolTipText ||
					_ToolTipText.Trim().Length == 0) 
				{
					toolTip.Active = false;
				} 
				else 
				{
					toolTip.Active = true;
					toolTip.SetToolTip(this, _ToolTipText);
				}
			}
		}

		/// <summary>
		/// -1 until ImageIndex is set; ParentToolbar.GetImageForButton reads it to choose the
		/// image.
		/// </summary>
		private int imageIndex = -1;

		private ContextMenu dropDownMenu;

		private string _ToolTipText = "";

		ToolTip toolTip = new ToolTip();

		private LLToolBarButtonStyle style;
		[System.ComponentModel.Category("Style")]
		public LLToolBarButtonStyle Style 
		{
			get 
			{
				return style;
			}
			set 
			{
				style = value;
			}
		}

		/// <summary>
		/// Returns null for every style except DropDown; for DropDown the ContextMenu is created on
		/// first read and reused afterwards, so callers fill the menu through this getter, and
		/// OnMouseDown shows a menu only once it has been created here.
		/// </summary>
		public ContextMenu DropDownMenu 
		{
			get 
			{
				if(LLToolBarButtonStyle.DropDown != style) 
				{
					return null;
				} 
				else 
				{
					if(null != dropDownMenu) 
					{
						return dropDownMenu;
					} 
					else 
					{
						dropDownMenu = new ContextMenu();
						return dropDownMenu;
					}
				}
			}
		}

		/// <summary>
		/// Dispatches on style; each branch fills the whole client area itself.
		/// </summary>
		private void paint(Graphics g,DrawState state,bool mouseDown,bool mouseEnter) 
		{
			if(LLToolBarButtonStyle.Button == style) 
			{
				DrawButtonState(g,state);
			} 
			else if(LLToolBarButtonStyle.Separator == style) 
			{
				// With the 5-pixel width from ComputeSize, the 1-pixel line at x = 2 sits in the
				// middle of the separator.
				Rectangle r = ClientRectangle;
				g.FillRectangle(new SolidBrush(ColorUtil.VSNetControlColor),r);

				g.DrawLine(new Pen(new SolidBrush(SystemColors.ControlDark),1F),2,0,2,Height);
			} 
			else if(LLToolBarButtonStyle.DropDown == style) 
			{
				// The border goes on after the drop-down content so that it lies on top.
				DrawDropDown(g,state);
				DrawBorder(g);
			}
		}

		/// <summary>
		/// Backing field for Enabled. The setter acts only on a real change, and on disabling it
		/// clears hover and press so that a later re-enable does not show a stale hot or pressed
		/// look.
		/// </summary>
		private bool en = true;
		public bool Enabled 
		{
			get 
			{
				return en;
			}
			set 
			{
				if(en != value) 
				{
					en = value;
					if(false == en) 
					{
						mouseEnter = false;
						mousePressed = false;
					}
					Invalidate();
				}
			}
		}

		/// <summary>
		/// 计算控件大小
		/// </summary>
		internal Size ComputeSize(Size size) 
		{
			// Width from the toolbar's button size: Button keeps it, Separator is 5 wide, DropDown
			// adds a 12-pixel strip right of the button area; for 24x22 that gives 36x22 for a
			// drop-down and 5x22 for a separator.
			if(LLToolBarButtonStyle.Button == style) 
			{
				return size;
			} 
			else if(LLToolBarButtonStyle.Separator == style) 
			{
				return new Size(5,size.Height);
			} 
			else 
			{
				return new Size(size.Width+12,size.Height);
			}
		}

		protected override void OnPaint(PaintEventArgs pe)
		{
			base.OnPaint (pe);
			// A button just taken off its toolbar (the result pages rebuild theirs) can still get a paint.
			if (null == ParentToolbar)
				return;

			Graphics g = pe.Graphics;

			// A pressed button is drawn Pressed only while the cursor is still inside, so dragging
			// out shows it released; otherwise hovering gives Hot, and anything else gives Normal,
			// or Disable when disabled.
			if(mousePressed && Enabled) 
			{
				paint(g,IsMouseInControl ? DrawState.Pressed : DrawState.Normal,true,IsMouseInControl);
			} 
			else 
			{
				if(IsMouseInControl && Enabled) 
				{
					paint(g,DrawState.Hot,mousePressed,true);
				} 
				else 
				{
					paint(g,Enabled ? DrawState.Normal : DrawState.Disable,false,false);
				}
			}
		}

		/// <summary>
		/// Converts the screen cursor position to client coordinates and tests it against the
		/// client rectangle; because it reads the cursor directly, it is correct even when no mouse
		/// event has arrived.
		/// </summary>
		private bool IsMouseInControl 
		{
			get 
			{
				Point pos = Control.MousePosition;

				bool result = ClientRectangle.Contains(PointToClient(pos));
				return result;
			}
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			if(!Enabled) 
			{
				return;
			}
			// Repaints only when the hover state actually flips, not on every move.
			Rectangle r = new Rectangle(0,0,Bounds.Width,Bounds.Height);

			bool isMouseEnter = r.Contains(e.X,e.Y);

			base.OnMouseMove (e);

			if(mouseEnter != isMouseEnter) 
			{
				mouseEnter = isMouseEnter;
				Invalidate();
			}
		}

		protected override void OnMouseEnter(EventArgs e)
		{
			if(!Enabled) 
			{
				return;
			}
			mouseEnter = true;
			base.OnMouseEnter (e);
			Invalidate();
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			if(!Enabled) 
			{
				return;
			}
			mouseEnter = false;
			base.OnMouseLeave (e);
			Invalidate();
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			if(!Enabled) 
			{
				return;
			}
			base.OnMouseDown (e);
			// Both flags are set before the repaint so that it already shows the pressed state.
			mousePressed = true;
			mouseEnter = true;
			Invalidate();

			// 弹出菜单
			if(LLToolBarButtonStyle.DropDown == style) 
			{
				// A press inside the ButtonSize rectangle is left to OnMouseUp as a click; only a
				// press in the extra strip opens the menu, placed 2 pixels above the bottom edge,
				// e.g. at (0,20) for a height of 22.
				bool isInDropDown = false;
				Size buttonSize = ParentToolbar.ButtonSize;
				Rectangle r = new Rectangle(0,0,
					buttonSize.Width,
					buttonSize.Height);
				isInDropDown = r.Contains(PointToClient(Control.MousePosition));

				if(isInDropDown)
				{
					return;
				}

				if(null != dropDownMenu) 
				{
					ParentToolbar.OnDropDown(this);
					dropDownMenu.Show(this,new Point(0,Bounds.Height - 2));

					// ContextMenu.Show returns only after the menu closes; if the cursor left in
					// the meantime, OnMouseLeave has cleared mouseEnter, so the pressed state is
					// dropped here and the repaint removes the border.
					if(false == mouseEnter) 
					{
						mouseEnter = false;
						mousePressed = false;
						Invalidate(); // 去掉一边框
					}
				}
			}
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			if(!Enabled) 
			{
				return;
			}
			base.OnMouseUp (e);
			// A click fires only if the cursor is still hovering on release; a drop-down clicks
			// only when released inside the ButtonSize rectangle, never over the strip, and a
			// separator never clicks.
			if(mouseEnter) 
			{
				if(LLToolBarButtonStyle.DropDown == style) 
				{
					Size buttonSize = ParentToolbar.ButtonSize;
					Rectangle r = new Rectangle(0,0,
						buttonSize.Width,
						buttonSize.Height);
					bool isInButton = r.Contains(PointToClient(Control.MousePosition));
					if(isInButton) 
					{
						ParentToolbar.OnCliked(this);
					}
				} 
				else if(LLToolBarButtonStyle.Button == style) 
				{
					ParentToolbar.OnCliked(this);
				}
			}
			mousePressed = false;
			Invalidate();
		}

		/// <summary>
		/// Focus changes alter no state and only trigger a repaint.
		/// </summary>
		protected override void OnGotFocus(EventArgs e)
		{
			if(!Enabled) 
			{
				return;
			}
			base.OnGotFocus (e);
			Invalidate();
		}

		protected override void OnLostFocus(EventArgs e)
		{
			if(!Enabled) 
			{
				return;
			}
			base.OnLostFocus (e);

			Invalidate();
		}

		internal Image Image 
		{
			get {
				return image;
			}
			// A non-null image rebuilds both cached bitmaps at once; a null image leaves the old
			// caches in place, but DrawButtonState then draws no image.
			set 
			{
				image = value;
				if(null != Image) 
				{
					normalImage = ColorUtil.getNormalBitmap(Image);
					backImage = ColorUtil.getGrayBitmap(Image);
				}
				Invalidate();
			}
		}

		#region 绘制
		/// <summary>
		/// The background, which also draws the border, comes first; the image is then centred from
		/// its PhysicalDimension, e.g. a 16x16 image in a 24x22 button lands at (4,3).
		/// </summary>
		protected void DrawButtonState(Graphics g,DrawState state) 
		{
			DrawBackground(g,state);

			Rectangle r = ClientRectangle;

			int width = 0,height = 0;
			if(null != Image) 
			{
				SizeF imageSize = Image.PhysicalDimension;
				width = (int)imageSize.Width;
				height = (int)imageSize.Height;
				DrawImage(g,state,Image,(Width - width)/2,(Height - height)/2);
			}
		}

		protected void DrawBorder(Graphics g) 
		{
			// A border is drawn while an enabled button is hovered, or while it stays pressed
			// after the cursor left; the rectangles use width and height minus 1 because
			// DrawRectangle covers one pixel more than the size it is given.
			if((Enabled && mouseEnter) || (false == mouseEnter && mousePressed)) 
			{
				Rectangle r = ClientRectangle;

				if(LLToolBarButtonStyle.Button == style) 
				{
					g.DrawRectangle(new Pen(new SolidBrush(ColorUtil.VSNetBorderColor)),r.Left,r.Top,r.Width - 1,r.Height - 1);
				} 
				else if(LLToolBarButtonStyle.DropDown == style) 
				{
					bool isInDropDown = false;
					Size buttonSize = ParentToolbar.ButtonSize;
					Rectangle buttonRect = new Rectangle(0,0,
						buttonSize.Width,
						buttonSize.Height);

					isInDropDown = buttonRect.Contains(PointToClient(Control.MousePosition));
					// 把上次状态清除,如果外面还在,将绘制成选中状态
					if(mousePressed && !isInDropDown && IsMouseInControl) 
					{
						g.DrawRectangle(new Pen(new SolidBrush(SystemColors.ControlDark)),r.Left,r.Top,r.Width - 1,r.Height - 1);
					} 
					else
					{
						g.DrawRectangle(new Pen(new SolidBrush(ColorUtil.VSNetBorderColor)),r.Left,r.Top,ParentToolbar.ButtonSize.Width - 1 ,ParentToolbar.ButtonSize.Height - 1);
						g.DrawRectangle(new Pen(new SolidBrush(ColorUtil.VSNetBorderColor)),r.Left,r.Top,r.Width - 1,r.Height - 1);
					}
				}
			}
		}

		/// <summary>
		/// Normal and Disable fill with the control colour, Hot with the selection colour and
		/// Pressed with the pressed colour; the border is drawn last so the fill does not cover it.
		/// </summary>
		protected void DrawBackground(Graphics g,DrawState state) 
		{
			Rectangle rect = ClientRectangle;
			if(DrawState.Normal == state || DrawState.Disable == state) 
			{
				g.FillRectangle(new SolidBrush(ColorUtil.VSNetControlColor),rect);
			} 
			else if(DrawState.Hot == state || DrawState.Pressed == state) 
			{
				g.FillRectangle(new SolidBrush((DrawState.Hot == state) ? ColorUtil.VSNetSelectionColor : ColorUtil.VSNetPressedColor),rect);
			}

			DrawBorder(g);
		}

		protected void DrawImage(Graphics g,DrawState state,Image image,float x,float y) 
		{
			// The size always comes from the Image property, and Normal draws the lazily built
			// normalImage.
			SizeF imageSize = Image.PhysicalDimension;
			int width = (int)imageSize.Width;
			int height = (int)imageSize.Height;
			if(DrawState.Normal == state) 
			{
				if(null==normalImage) 
				{
					normalImage = ColorUtil.getNormalBitmap(Image);
				}

				g.DrawImage(normalImage,x,y,width,height);
			}
			else if(state == DrawState.Disable) 
			{
				ControlPaint.DrawImageDisabled(g,Image,(int)x,(int)y,SystemColors.Control);
			}
			else if(DrawState.Pressed == state) 
			{
				g.DrawImage(Image,x,y,width,height);
			}
			else if(DrawState.Hot == state) 
			{
				// Hot draws a disabled-style copy at (x, y) and then the original one pixel up and
				// left, so the image appears lifted over a shadow.
				if(null == backImage) 
				{
					backImage = ColorUtil.getGrayBitmap(Image);
				}

				ControlPaint.DrawImageDisabled(g,Image,(int)x,(int)y,SystemColors.Control);
				g.DrawImage(Image,x - 1,y - 1,width,height);
			}
		}

		#endregion

		private LLToolBar ParentToolbar 
		{
			get 
			{
				// Null while the button has no parent, which OnPaint checks for; a parent of any
				// other type makes the cast throw InvalidCastException.
				return (LLToolBar)Parent;
			}
		}

		/// <summary>
		/// 按钮图片索引
		/// </summary>
		public int ImageIndex 
		{
			get 
			{
				return imageIndex;
			}
			set 
			{
				// Without a parent only the index is stored; with one, both caches are cleared and
				// Image is fetched again, and the Image setter rebuilds them.
				imageIndex = value;
				if(null != ParentToolbar) 
				{
					backImage = normalImage = null;
					Image = ParentToolbar.GetImageForButton(this);
				}
			}
		}
	}
}
