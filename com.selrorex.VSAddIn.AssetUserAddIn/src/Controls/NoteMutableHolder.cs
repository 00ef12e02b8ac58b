using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using com.selrorex.logidex.plugins.core;
using System.Text.RegularExpressions;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Controls
{
	/// <summary>
	/// Summary description for NoteMutableHolder.
	/// </summary>
	public class NoteMutableHolder : UserControl
	{
		/// <summary>
		/// 原始需求文本内容的显示框
		/// </summary>
		private System.Windows.Forms.TextBox m_textBox;
		
		/// <summary>
		/// 存储的INoteWrapper的wrapper类
		/// </summary>
		private NoteWrapper m_noteWrapper;

		/// <summary>
		/// Holder的构造函数
		/// </summary>
		/// <param name="note">需要支持的Note object</param>
		public NoteMutableHolder(NoteWrapper note)
		{
			m_noteWrapper = note;
			InitializeComponent();

			// Turns every bare \n not preceded by \r into \r\n, since a multi-line TextBox breaks
			// lines only on CRLF; "a\nb\r\nc" becomes "a\r\nb\r\nc".
			Regex r = new Regex("(?<!\r)\n", RegexOptions.Multiline);
			string result = r.Replace(m_noteWrapper.getNote().getText(), "\r\n");
			
			m_textBox.Text = result;
		}

		/// <summary>
		/// 如果只读，调整StoryText值
		/// </summary>
		/// <param name="flag">是否只读</param>
		public void setReadOnly(bool flag)
		{
			m_textBox.ReadOnly = flag;

			if (flag)
			{
				adjustSize();
			}
		}

		/// <summary>
		/// 返回所保存的文本信息
		/// </summary>
		/// <returns>INoteWrapper对象</returns>
		public NoteWrapper getNoteWrapper()
		{
			// Writes the edited text back into the wrapped note on each call, so the note itself
			// changes and not just a copy.
			m_noteWrapper.getNote().setText(m_textBox.Text);
			return m_noteWrapper;
		}

		private void InitializeComponent()
		{
			this.m_textBox = new TextBox();
			this.SuspendLayout();
			
			this.m_textBox.AcceptsReturn = true;
			this.m_textBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.m_textBox.Cursor = Cursors.Default;
			this.m_textBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_textBox.Multiline = true;
			this.m_textBox.Name = "m_textBox";							// 原始需求文本output对象
			this.m_textBox.ScrollBars = ScrollBars.Vertical;
			this.m_textBox.Size = new System.Drawing.Size(100, 60);
			this.m_textBox.TabIndex = 0;
			this.m_textBox.Text = "";
			
			this.Controls.AddRange(new Control[] { this.m_textBox });
			this.Name = "NoteMutableHolder";
			this.Size = new Size(500, 60);
			this.Resize += new System.EventHandler(this.Holder_Resize);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// 如果是只读模式，调整封装对象的高度
		/// </summary>
		private void adjustSize()
		{
			// Measures the text wrapped at the textbox width and caps it at 200 pixels, adding a
			// scrollbar only past the cap; the holder gets 10 pixels of padding, e.g. 80 gives a
			// height of 90 with no scrollbar, and 350 gives 210 with one.
			Graphics g = Graphics.FromHwnd(m_textBox.Handle);
			int height = (int)g.MeasureString(m_textBox.Text, m_textBox.Font, m_textBox.Width).Height;
			
			if (height > 200)
			{
				height = 200;
				m_textBox.ScrollBars = ScrollBars.Vertical;
			}
			else
			{
				m_textBox.ScrollBars = ScrollBars.None;
			}
			
			this.Height = height + 10;
			g.Dispose();
		}

		private void Holder_Resize(object sender, EventArgs e)
		{
			// Read-only holders track their text height on every resize because a new width
			// changes the wrapping.
			if (m_textBox.ReadOnly)
			{
				adjustSize();
			}
		}
	}
}
