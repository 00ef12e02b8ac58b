// Stands in for Crownwood.Magic's wizard (WizardPage, WizardControl, WizardDialog): one page at a time with Back/Next/Finish/Cancel.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Crownwood.Magic.Controls;

namespace Crownwood.Magic.Collections
{
	public class WizardPageCollection : PageCollection<WizardPage> { }
}

namespace Crownwood.Magic.Controls
{
	public class WizardPage : TabPage
	{
		private string subTitle = "", captionTitle = "";
		internal WizardControl Owner;

		public bool FullPage { get; set; }
		public string SubTitle { get { return subTitle; } set { subTitle = value; Changed(); } }
		public string CaptionTitle { get { return captionTitle; } set { captionTitle = value; Changed(); } }

		protected override void Changed() { if (Owner != null) Owner.UpdateHeader(); }
	}

	public class WizardControl : UserControl
	{
		public enum Status { Default, Yes, No, Enable = Yes, Disable = No }

		private readonly Panel header = new Panel(), pagesArea = new Panel();
		private readonly Label titleLabel = new Label(), subTitleLabel = new Label();
		private readonly PictureBox picture = new PictureBox();
		private readonly Button back = new Button(), next = new Button(), finish = new Button(), cancel = new Button();
		private WizardPage selected;
		private Status nextStatus, finishStatus;
		private string title = "";

		public WizardControl()
		{
			header.Dock = DockStyle.Top;
			header.Height = 60;
			header.BackColor = SystemColors.Window;
			header.Padding = new Padding(10, 6, 4, 4);
			titleLabel.Dock = DockStyle.Top;
			titleLabel.Height = 22;
			titleLabel.Font = new Font(Font, FontStyle.Bold);
			subTitleLabel.Dock = DockStyle.Fill;
			picture.Dock = DockStyle.Right;
			picture.Width = 56;
			picture.SizeMode = PictureBoxSizeMode.Zoom;
			picture.Visible = false;
			header.Controls.AddRange(new Control[] { subTitleLabel, titleLabel, picture });

			FlowLayoutPanel footer = new FlowLayoutPanel();
			footer.Dock = DockStyle.Bottom;
			footer.Height = 40;
			footer.FlowDirection = FlowDirection.RightToLeft;
			footer.Padding = new Padding(4, 6, 4, 4);
			back.Text = "< &Back";
			next.Text = "&Next >";
			finish.Text = "&Finish";
			cancel.Text = "Cancel";
			footer.Controls.AddRange(new Control[] { cancel, finish, next, back });
			back.Click += delegate { SelectedIndex = SelectedIndex - 1; };
			next.Click += delegate { OnNextClick(); };
			finish.Click += delegate { if (FinishClick != null) FinishClick(this, EventArgs.Empty); CloseForm(DialogResult.OK); };
			cancel.Click += delegate { CloseForm(DialogResult.Cancel); };

			pagesArea.Dock = DockStyle.Fill;
			Controls.AddRange(new Control[] { pagesArea, footer, header });

			WizardPages.Added = delegate (WizardPage p)
			{
				p.Owner = this;
				p.Visible = false;
				p.Dock = DockStyle.Fill;
				pagesArea.Controls.Add(p);
				if (selected == null) Select(p); else UpdateButtons();
			};
			WizardPages.Removed = delegate (WizardPage p, int index)
			{
				p.Owner = null;
				pagesArea.Controls.Remove(p);
				if (p == selected) { selected = null; Select(WizardPages.Count == 0 ? null : WizardPages[Math.Min(index, WizardPages.Count - 1)]); }
				else UpdateButtons();
			};
		}

		public Crownwood.Magic.Collections.WizardPageCollection WizardPages { get; } = new Crownwood.Magic.Collections.WizardPageCollection();
		public event CancelEventHandler NextClick;
		public event EventHandler FinishClick;
		public event EventHandler SelectionChanged;
		public bool AssignDefaultButton { get; set; }
		public Button NextButton { get { return next; } }
		internal Button CancelButton { get { return cancel; } }

		public string Title { get { return title; } set { title = value ?? ""; UpdateHeader(); } }
		public Color TitleColor { get { return titleLabel.ForeColor; } set { titleLabel.ForeColor = value; } }
		public Image Picture { get { return picture.Image; } set { picture.Image = value; picture.Visible = value != null; } }
		public Status EnableNextButton { get { return nextStatus; } set { nextStatus = value; UpdateButtons(); } }
		public Status EnableFinishButton { get { return finishStatus; } set { finishStatus = value; UpdateButtons(); } }

		public int SelectedIndex
		{
			get { return selected == null ? -1 : WizardPages.IndexOf(selected); }
			set { if (value >= 0 && value < WizardPages.Count) Select(WizardPages[value]); }
		}

		private void Select(WizardPage p)
		{
			if (p == selected) return;
			if (selected != null) { selected.Selected = false; selected.Visible = false; }
			selected = p;
			if (p != null) { p.Selected = true; p.Visible = true; }
			UpdateHeader();
			UpdateButtons();
			if (SelectionChanged != null) SelectionChanged(this, EventArgs.Empty);
			FocusPage();
		}

		// Moving the focus into the shown page raises its Enter event, where pages set up the buttons.
		private void FocusPage()
		{
			if (selected == null || !selected.Visible) return;
			if (!selected.SelectNextControl(null, true, true, true, false)) (selected.Control ?? selected).Focus();
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			BeginInvoke(new MethodInvoker(FocusPage));
		}

		protected override void OnFontChanged(EventArgs e)
		{
			base.OnFontChanged(e);
			titleLabel.Font = new Font(Font, FontStyle.Bold);
		}

		// Next moves on one page unless a handler cancels it or has already moved the selection.
		private void OnNextClick()
		{
			int before = SelectedIndex;
			CancelEventArgs e = new CancelEventArgs();
			if (NextClick != null) NextClick(this, e);
			if (!e.Cancel && SelectedIndex == before) SelectedIndex = before + 1;
		}

		private void CloseForm(DialogResult result)
		{
			Form f = FindForm();
			if (!(f is Crownwood.Magic.Forms.WizardDialog)) return;
			f.DialogResult = result;
			if (!f.Modal) f.Close();
		}

		internal void UpdateHeader()
		{
			header.Visible = selected == null || !selected.FullPage;
			titleLabel.Text = title.Length > 0 || selected == null ? title : selected.CaptionTitle;
			subTitleLabel.Text = selected == null ? "" : selected.SubTitle;
		}

		private void UpdateButtons()
		{
			int i = SelectedIndex, n = WizardPages.Count;
			back.Enabled = i > 0;
			next.Enabled = nextStatus == Status.Default ? i < n - 1 : nextStatus == Status.Yes;
			finish.Enabled = finishStatus == Status.Default ? i == n - 1 : finishStatus == Status.Yes;
			Form f = FindForm();
			if (AssignDefaultButton && f != null) f.AcceptButton = next.Enabled ? next : finish;
		}
	}
}

namespace Crownwood.Magic.Forms
{
	public class WizardDialog : Form
	{
		protected WizardControl wizardControl;

		public WizardDialog()
		{
			wizardControl = new WizardControl();
			wizardControl.Dock = DockStyle.Fill;
			CancelButton = wizardControl.CancelButton;
		}
	}
}
