/*
 * Shows a warning as a balloon window with a bold caption and one label per message line, and
 * sizes the window to fit the widest measured text. The constructor lays out the content and hooks
 * the timer's Tick to stopTimerAndClose, so callers only need to start the countdown through
 * startTimer. The balloon closes on a timer tick or on the close button. The "Don't show it again"
 * checkbox writes its inverse into ShowWarningBaloon on an OptionPageProperties object when it is
 * toggled and again when the close button is used. The two paint handlers fill the header and
 * checkbox strips with the Info colour and draw a separator line.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;

using Balloon.NET;
namespace com.selrorex.VSAddIn.AssetUserAddIn.Pages
{
	public class WarningBalloonTip:BalloonWindow
	{
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel checkBoxPanel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel contentPanel;
        private System.Windows.Forms.Label lblCaption;
        private System.Windows.Forms.Button closeButton;
        private CheckBox m_cbDontShow;
        private Label label4;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		
		public static readonly string COPYRIGHT = "Copyright (c) 2003 SelroRex, Inc. All Rights Reserved.";

        /// <summary>
        /// Each balloon owns one timer, and its Tick is wired in the constructor, so starting it
        /// through startTimer or getTimer closes the balloon once the interval passes.
        /// </summary>
        private Timer theTimer = new System.Windows.Forms.Timer();

        public WarningBalloonTip(WarningMessage message)
		{
			InitializeComponent();

            // Labels are stacked from y = 6, and each one is Font.Height + 2 pixels tall; with a
            // Font.Height of 13, three lines end at 6 + 3 * 15 = 51.
            int defaultTextYSeed = 6;
            int defaultTextHeight = this.Font.Height;
            int maxWidth = this.Size.Width;

            Graphics g = this.CreateGraphics();                     // first off measure the content  
            SizeF stringSizeF = g.MeasureString(message.Caption, lblCaption.Font);
            int maxLineWidth = (int) stringSizeF.Width;
            // The caption gets 40 pixels of slack, and the window never shrinks below its designed
            // width; a caption 150 wide on a 211-wide form gives max(190, 211) = 211.
            maxWidth = Math.Max(maxLineWidth + 40, maxWidth);
    
           
           
            lblCaption.Text = message.Caption; 

            ArrayList items = message.Items;

            // This pass only measures, so every label created in the second pass gets the same
            // final width.
            foreach(string messageLine in items)
            {
                stringSizeF = g.MeasureString(messageLine, this.Font);
                int currentLineWidth = (int) stringSizeF.Width + 4;
                maxWidth = Math.Max(currentLineWidth, maxWidth);
            }

            foreach(string messageLine in items)
            {                
                Label label = new Label();
                label.Location = new Point(4, defaultTextYSeed);
                label.Size = new Size(maxWidth, defaultTextHeight + 2);
                label.Text = messageLine;
                defaultTextYSeed += defaultTextHeight + 2;
                contentPanel.Controls.Add(label);
            }

            g.Dispose();
            // Adds room for the close button; a widest line of 211 with the 14-pixel button gives
            // a width of 211 + 8 + 14 = 233.
            this.Width = maxWidth + 8 + closeButton.Width;
            // Grows the height by the whole stacked text height, including the 6-pixel top offset.
            this.Height += defaultTextYSeed;

            theTimer.Tick += new EventHandler(TimerEventProcessor);
		}

        public Timer getTimer(){
            return theTimer;
        }	

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(WarningBalloonTip));
            this.panel1 = new System.Windows.Forms.Panel();
            this.contentPanel = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblCaption = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.checkBoxPanel = new System.Windows.Forms.Panel();
            this.m_cbDontShow = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.closeButton = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.checkBoxPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.contentPanel,
            this.panel2});
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(211, 28);
            this.panel1.TabIndex = 0;
            // 
            // contentPanel
            // 
            this.contentPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.contentPanel.Location = new System.Drawing.Point(0, 23);
            this.contentPanel.Name = "contentPanel";
            this.contentPanel.Size = new System.Drawing.Size(211, 5);
            this.contentPanel.TabIndex = 1;
            // 
            // panel2
            // 
            this.panel2.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.lblCaption,
            this.label1});
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.DockPadding.Bottom = 1;
            this.panel2.DockPadding.Left = 4;
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(211, 23);
            this.panel2.TabIndex = 0;
            this.panel2.Paint += new System.Windows.Forms.PaintEventHandler(this.panel2_Paint);
            // 
            // lblCaption
            // 
            this.lblCaption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.lblCaption.Location = new System.Drawing.Point(18, 0);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(193, 22);
            this.lblCaption.TabIndex = 1;
            this.lblCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Left;
            this.label1.Image = ((System.Drawing.Bitmap)(resources.GetObject("label1.Image")));
            this.label1.Location = new System.Drawing.Point(4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(14, 22);
            this.label1.TabIndex = 0;
            // 
            // checkBoxPanel
            // 
            this.checkBoxPanel.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.m_cbDontShow});
            this.checkBoxPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.checkBoxPanel.DockPadding.Left = 6;
            this.checkBoxPanel.Location = new System.Drawing.Point(0, 28);
            this.checkBoxPanel.Name = "checkBoxPanel";
            this.checkBoxPanel.Size = new System.Drawing.Size(211, 20);
            this.checkBoxPanel.TabIndex = 0;
            this.checkBoxPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.checkBoxPanel_Paint);
            // 
            // m_cbDontShow
            // 
            this.m_cbDontShow.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.m_cbDontShow.Location = new System.Drawing.Point(6, 4);
            this.m_cbDontShow.Name = "m_cbDontShow";
            this.m_cbDontShow.Size = new System.Drawing.Size(205, 16);
            this.m_cbDontShow.TabIndex = 0;
            this.m_cbDontShow.Text = "Don\'t show it again";
            this.m_cbDontShow.CheckedChanged += new System.EventHandler(this.m_cbDontShow_CheckedChanged);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(8, 56);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(184, 16);
            this.label4.TabIndex = 2;
            this.label4.Text = "label4";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(8, 40);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(184, 16);
            this.label3.TabIndex = 1;
            this.label3.Text = "label3";
            // 
            // closeButton
            // 
            this.closeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.closeButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.closeButton.Image = ((System.Drawing.Bitmap)(resources.GetObject("closeButton.Image")));
            this.closeButton.Location = new System.Drawing.Point(192, 0);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(14, 14);
            this.closeButton.TabIndex = 4;
            this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
            // 
            // WarningBalloonTip
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(211, 48);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.closeButton,
            this.panel1,
            this.checkBoxPanel});
            this.Name = "WarningBalloonTip";
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.checkBoxPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private void linkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			stopTimerAndClose();
			System.Diagnostics.Process.Start(e.Link.LinkData.ToString());
        }
        
        /// <summary>
        /// The interval is in milliseconds, and Timer.Interval throws for values below 1.
        /// </summary>
        public void startTimer(int millis)
        {
                        
            theTimer.Interval = millis;
            theTimer.Start();
        }

        /// <summary>
        /// Stopping first keeps a later Tick from calling Close again, and the IsDisposed check
        /// skips Close on a balloon that has already been disposed.
        /// </summary>
        public void stopTimerAndClose()
        {
            if(theTimer.Enabled)
            {
                theTimer.Stop();
                theTimer.Enabled = false;
            }
                    
            if(!IsDisposed)
            {
                Close();
            }   
        }

        #region TimerEventProcessor : Processes Timer Events
        private void TimerEventProcessor(Object myObject,
        EventArgs myEventArgs) 
        {
            stopTimerAndClose();
        }
        #endregion

        #region
        private void panel2_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            e.Graphics.FillRectangle(SystemBrushes.Info, panel2.ClientRectangle);
            // Draws along the bottom pixel row to separate the caption strip from the content.
            e.Graphics.DrawLine(new Pen(SystemBrushes.ControlDark, 1), 0, (panel2.Height - 1), panel2.ClientRectangle.Width, panel2.Height - 1);
        }
        #endregion

        /// <summary>
        /// Saves the checkbox state before closing, which a timer-driven close does not do.
        /// </summary>
        private void closeButton_Click(object sender, System.EventArgs e)
        {
            if(!IsDisposed)
            {
                updateCheckBoxState();
                Close();
            }
        }

        private void checkBoxPanel_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            e.Graphics.FillRectangle(SystemBrushes.Info, checkBoxPanel.ClientRectangle);
            e.Graphics.DrawLine(new Pen(SystemBrushes.ControlDark, 1), 0, 0, this.checkBoxPanel.ClientRectangle.Width, 0);
        }

        private void updateCheckBoxState()
        {
            // A new OptionPageProperties is created on each call, and a checked box stores false.
            LOGIDEXOPTIONPAGELib.OptionPageProperties options = new LOGIDEXOPTIONPAGELib.OptionPagePropertiesClass();
            
            options.ShowWarningBaloon = !m_cbDontShow.Checked;
        }

        /// <summary>
        /// Writes the setting as soon as the box is toggled, not only when the balloon closes.
        /// </summary>
        private void m_cbDontShow_CheckedChanged(object sender, System.EventArgs e)
        {
            updateCheckBoxState();
        }
	}
}
