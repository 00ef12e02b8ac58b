/*
 * A tab page that shows a standard query's general details in docked label rows, writes them back
 * in Save, and checks the name and specification for a collapsible message bar. LoadInfo clears
 * Query while it fills the controls and sets it again at the end. Because control_Changed and
 * UpdateMessageBar both check Query for null, the fill neither marks the page dirty nor raises a
 * validation event. After that, any edit sets Dirty on the page and on its tab container, and name
 * edits also re-run validation, whose result goes to the OnValidationStateChange listeners.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using java.util;
using com.selrorex.external.library;
using com.selrorex.logidex.plugins.core;
using com.selrorex.VSAddIn.AssetUserAddIn.Controls;
using com.selrorex.VSAddIn.AssetUserAddIn.Controls.Forms;
using com.selrorex.VSAddIn.AssetUserAddIn.Core;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Pages
{
	/// <summary>
	/// General tab of a standard query: name, description, dates, status, participants and the
	/// alert subscription, with a message bar for the validation state (the standard-query twin of
	/// MBQ_GeneralPage). Anonymous users see the name read-only and no status, dates or alert.
	/// </summary>
	public class AQ_GeneralPage : BaseTabPage
	{
		public const string COPYRIGHT = "Copyright (c) 2003 SelroRex, Inc. All Rights Reserved.";

		/// <summary>
		/// Shared instances: GetValidationState returns these same objects, and null when nothing
		/// is wrong.
		/// </summary>
		static ValidationState STATE_SPECIFY_NAME = new ValidationState(ValidationState.ERROR, "You must specify query name.");
		static ValidationState STATE_NAME_EXISTS = new ValidationState(ValidationState.ERROR, "Asset query with this name already exists.");
		static ValidationState STATE_NEED_RERUN_QUERY = new ValidationState(ValidationState.WARNING, "Query specification has been modified. Attached assets and query search result may not match the current specification. Run the query again to see the results of the modification.");

		public delegate void ValidationStateHandler(ValidationState State);
		public event ValidationStateHandler OnValidationStateChange;

		private StandardQueryWrapper Query = null;
		private Panel m_WarningPanel = new Panel();
		private Label m_lblWarningImage = new Label();
		private Label m_lblWarning = new Label();
		private LabelTextControl m_nameControl = new LabelTextControl();
		private LabelTextControl m_descControl = new LabelTextControl();
		private LabelValueControl m_createdDateControl = new LabelValueControl();
		private LabelValueControl m_modifiedDateControl = new LabelValueControl();
		private LabelSelectControl m_statusControl = new LabelSelectControl();
		private LabelValueControl m_participantsControl = new LabelValueControl();
		private CheckBox cbAlert = new CheckBox();

		public AQ_GeneralPage()
		{
			Panel mainPanel = new Panel();
			mainPanel.Dock = DockStyle.Fill;
			mainPanel.DockPadding.Left = mainPanel.DockPadding.Right = 8;
			cbAlert.Text = "Alert me when new or updated assets that match this search are published";
			cbAlert.Dock = DockStyle.Top;
			cbAlert.Height = 32;
			// Listed bottom-up: controls docked Top stack in reverse of their collection order, so
			// Name ends up first on screen and the alert box last.
			Control[] rows = { cbAlert, m_participantsControl, m_statusControl, m_modifiedDateControl, m_createdDateControl, m_descControl, m_nameControl };
			string[] labels = { null, "Participants:", "Status:", "Modified:", "Created:", "Description:", "Name:" };
			// Starts at 1 because cbAlert is a plain CheckBox with no label, and it keeps the dock
			// and height set above.
			for (int i = 1; i < rows.Length; i++)
			{
				((ILabeledControl)rows[i]).LabelText = labels[i];
				((ILabeledControl)rows[i]).LabelWidth = 110;
				rows[i].Dock = DockStyle.Top;
				rows[i].Height = 28;
			}
			m_descControl.IsValueMultiline = true;
			m_descControl.ValueTextBox.AcceptsReturn = true;
			m_descControl.Height = 80;
			m_statusControl.ValueCombo.DropDownStyle = ComboBoxStyle.DropDownList;
			mainPanel.Controls.AddRange(rows);

			m_lblWarningImage.Dock = DockStyle.Left;
			m_lblWarningImage.Width = 24;
			m_lblWarning.Dock = DockStyle.Fill;
			m_WarningPanel.Controls.AddRange(new Control[] { m_lblWarning, m_lblWarningImage });
			m_WarningPanel.Dock = DockStyle.Top;
			// Zero height keeps the bar hidden until UpdateMessageBar finds a warning or error to
			// show.
			m_WarningPanel.Height = 0;

			AutoScroll = true;
			// The warning panel is added last, so it docks first and sits above the filled main
			// panel.
			Controls.AddRange(new Control[] { mainPanel, m_WarningPanel });

			m_nameControl.ValueTextBox.TextChanged += new EventHandler(txtName_TextChanged);
			m_descControl.ValueTextBox.TextChanged += new EventHandler(control_Changed);
			m_statusControl.ValueCombo.SelectedIndexChanged += new EventHandler(control_Changed);
			cbAlert.CheckedChanged += new EventHandler(control_Changed);
		}

		public override bool ShowWarnings
		{
			get { return base.ShowWarnings; }
			set
			{
				bool oldval = ShowWarnings;
				base.ShowWarnings = value;
				if (oldval != value)
					this.UpdateMessageBar();
			}
		}

		public override string Caption
		{
			get { return "General"; }
		}

		/// <summary>
		/// Fills the controls from the query; the change handlers ignore these assignments.
		/// </summary>
		public override void LoadInfo(Object InfoObject)
		{
			Query = null;
			StandardQueryWrapper query = (StandardQueryWrapper)InfoObject;
			bool anonymous = query.getLibrary().getProjectUser().isAnonymous();

			m_nameControl.ValueTextBox.Text = query.getName();
			m_nameControl.ValueTextBox.Enabled = !anonymous;
			string desc = query.getDescription();
			// Line ends are first reduced to \n so that existing \r\n pairs do not become \r\r\n;
			// "a\r\nb\nc" becomes "a\nb\nc" and then "a\r\nb\r\nc", which the multiline box shows
			// as three lines.
			m_descControl.ValueTextBox.Text = desc == null ? "" : desc.Replace("\r\n", "\n").Replace("\n", "\r\n");
			m_modifiedDateControl.ValueLabel.Text = FormatDate(query.getLastModifiedDate());
			m_createdDateControl.ValueLabel.Text = FormatDate(query.getCreatedDate());

			ProjectUser[] participants = query.getParticipants();
			string names = "";
			// Names are joined with a bare comma, as in "A B,C D"; a null array leaves an empty
			// string.
			for (int i = 0; participants != null && i < participants.Length; i++)
				names += (i > 0 ? "," : "") + participants[i].getFirstName() + " " + participants[i].getLastName();
			m_participantsControl.ValueLabel.Text = names;

			m_statusControl.ValueCombo.Items.Clear();
			if (!anonymous)
			{
				string[] query_statuses = query.getLibrary().getLibraryModel().getQueryStatuses();
				m_statusControl.ValueCombo.Items.AddRange(query_statuses);
				// A status name that is not in the list leaves nothing selected, since the items
				// were just cleared; Save then keeps the query's status.
				m_statusControl.ValueCombo.SelectedItem = query.getStatusName();
				cbAlert.Checked = query.getAssetQuery().isSubscribed();
			}
			// Hidden for anonymous users, whose status combo stays empty and whose alert box keeps
			// whatever state it had before.
			m_statusControl.Visible = m_modifiedDateControl.Visible = m_createdDateControl.Visible = !anonymous;
			m_participantsControl.Visible = cbAlert.Visible = !anonymous;

			Query = query;
			this.UpdateMessageBar();
		}

		public override Object GetInfo()
		{
			return Query;
		}

		/// <summary>
		/// Stores the controls into the query and adds the current user to the participants shown.
		/// </summary>
		public override void Save()
		{
			Query.setDescription(m_descControl.ValueTextBox.Text);
			Query.getAssetQuery().setName(m_nameControl.ValueTextBox.Text);
			ProjectUser user = Query.getLibrary().getProjectUser();
			if (!user.isAnonymous())
			{
				if (m_statusControl.ValueCombo.SelectedItem != null)
					Query.getAssetQuery().setStatusName(m_statusControl.ValueCombo.SelectedItem.ToString());
				Query.getAssetQuery().setSubscribed(cbAlert.Checked);
				string name = user.getFirstName() + " " + user.getLastName();
				string names = m_participantsControl.ValueLabel.Text;
				// The label is updated here so the current user shows as a participant without a
				// reload; the name is appended at most once, with a comma only when the label
				// already has text.
				if (names.IndexOf(name) < 0)
					m_participantsControl.ValueLabel.Text = names.Length == 0 ? name : names + "," + name;
			}
			Dirty = false;
		}

		/// <summary>
		/// Shows the current validation state in the message bar and reports it to the listeners.
		/// With warnings off the bar stays closed and nothing is reported.
		/// </summary>
		public void UpdateMessageBar()
		{
			// Without a loaded query there is nothing to validate, so the listeners are not told
			// anything either.
			if (!this.ShowWarnings || this.Query == null)
			{
				m_WarningPanel.Height = 0;
				return;
			}
			ValidationState state = GetValidationState();
			// Listeners receive null when the query is valid, and they are told before the bar
			// changes.
			if (OnValidationStateChange != null)
				OnValidationStateChange(state);
			if (state == null || state.getStatus() == ValidationState.OK)
			{
				m_WarningPanel.Height = 0;
				return;
			}
			m_WarningPanel.Height = 40;
			m_lblWarningImage.Image = state.getStateImage();
			m_lblWarning.Text = state.getMessage();
		}

		/// <summary>
		/// An error for a missing or already used name, a warning when the changed specification no
		/// longer fits the attached assets, otherwise null.
		/// </summary>
		public ValidationState GetValidationState()
		{
			string name = m_nameControl.ValueTextBox.Text.Trim();
			if (name.Length == 0)
				return STATE_SPECIFY_NAME;
			ILibraryModel model = Query.getLibrary().getLibraryModel();
			// An unchanged name is not checked, so the query does not collide with itself.
			// Otherwise the names of both standard and model-based queries count, so renaming to
			// the name of a model-based query is an error too.
			if (!name.Equals(Query.getName()) && (model.hasAssetQueryWithName(name) || model.hasModelBasedQueryWithName(name)))
				return STATE_NAME_EXISTS;
			// The warning needs both a changed specification and at least one attached asset; with
			// none attached there is nothing that could mismatch.
			if (Query.getAssetQueryIdentifier().isSpecificationChanged() && Query.getAttachedAssets().size() > 0)
				return STATE_NEED_RERUN_QUERY;
			return null;
		}

		private static string FormatDate(long time)
		{
			Date d = new Date(time);
			// java.util.Date counts years from 1900 and months from 0, hence the shifts; seconds
			// are set to 0, so the ss field always shows 00.
			return new DateTime(d.getYear() + 1900, d.getMonth() + 1, d.getDate(), d.getHours(), d.getMinutes(), 0)
				.ToString("dddd, dd MMMM yyyy HH:mm:ss", CultureInfo.CurrentCulture);
		}

		/// <summary>
		/// An edit marks this page and its containing tab page dirty.
		/// </summary>
		private void control_Changed(object sender, EventArgs e)
		{
			if (Query == null)
				return;
			Dirty = true;
			// The containing tab is marked as well when it is a page itself, so its Dirty flag
			// also reflects the edit.
			if (this.TabContainer is ITabPage)
				((ITabPage)this.TabContainer).Dirty = true;
		}

		private void txtName_TextChanged(object sender, EventArgs e)
		{
			// The name is the field GetValidationState reads from the controls, so its edits
			// refresh the bar, after the page has been marked dirty.
			control_Changed(sender, e);
			UpdateMessageBar();
		}
	}
}
