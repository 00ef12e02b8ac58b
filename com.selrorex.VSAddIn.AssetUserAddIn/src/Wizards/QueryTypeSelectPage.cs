using System;
using System.Drawing;
using System.Windows.Forms;
using com.selrorex.external.library;
using com.selrorex.logidex.plugins.core;
using com.selrorex.VSAddIn.ExtensibilitySupport;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Wizards
{
	/// <summary>
	/// First page of the new-query wizard: the kind of query (standard or model-based) and its name.
	/// Leaving the page builds the query, stores it as the wizard's QW_QUERY_OBJECT property and
	/// hands its wrapper to the wizard's pages, so the following pages edit the same query.
	/// </summary>
	public class QueryTypeSelectPage : UserControl, IWizardPage
	{
		public const String COPYRIGHT = "Copyright (c) 2003 SelroRex, Inc. All Rights Reserved.";

		private IWizard wizard;
		private ILibraryDispatcher library;
		private RadioButton rbStandard = new RadioButton();
		private RadioButton rbModelBased = new RadioButton();
		private TextBox editQueryName = new TextBox();
		private TextBox editQueryDescription = new TextBox();

		public QueryTypeSelectPage()
		{
			rbStandard.Text = "Standard query: assets that match words and classifiers";
			rbStandard.SetBounds(16, 12, 480, 20);
			rbStandard.Checked = true;
			rbModelBased.Text = "Model-based query: assets that implement functions of a reference model";
			rbModelBased.SetBounds(16, 36, 480, 20);
			Label lblName = new Label();
			lblName.Text = "Name:";
			lblName.SetBounds(16, 74, 80, 16);
			editQueryName.SetBounds(100, 72, 396, 20);
			editQueryName.TextChanged += new EventHandler(editQueryName_TextChanged);
			Label lblDescription = new Label();
			lblDescription.Text = "Description:";
			lblDescription.SetBounds(16, 102, 80, 16);
			editQueryDescription.SetBounds(100, 100, 396, 80);
			editQueryDescription.Multiline = true;
			Controls.AddRange(new Control[] { rbStandard, rbModelBased, lblName, editQueryName, lblDescription, editQueryDescription });
			Size = new Size(512, 328);
		}

		/// <summary>
		/// Takes the library the query is made in; the query wrapper this page hands on later comes
		/// back here too and is ignored.
		/// </summary>
		public void LoadInfo(Object infoObject)
		{
			if (infoObject is ILibraryDispatcher)
				library = (ILibraryDispatcher)infoObject;
		}

		public void setWizard(IWizard wizard)
		{
			this.wizard = wizard;
		}

		public void setVisibility(bool bVisible)
		{
			this.Visible = bVisible;
		}

		public void OnActivate()
		{
			wizard.setWizardCaption("New Asset Query");
			wizard.setWizardSubCaption("Choose the kind of query and name it.");
		}

		public bool OnFinish()
		{
			return true;
		}

		public bool OnSave()
		{
			AssetQuery query;
			if (rbStandard.Checked)
			{
				StandardQuery standardQuery = new StandardQuery();
				standardQuery.setQueryAllClassifiers(true);
				standardQuery.setQueryArtifacts(true);
				standardQuery.setQueryAssetDescriptions(true);
				standardQuery.setQueryAssetNames(true);
				standardQuery.setQueryFunctionDescriptions(true);
				standardQuery.setQueryFunctionNames(true);
				standardQuery.setQueryOverviews(true);
				query = standardQuery;
			}
			else
			{
				query = new ModelBasedQuery();
			}
			query.setName(editQueryName.Text.Trim());
			query.setDescription(editQueryDescription.Text);
			LibraryUtils.setTACLibraryParams(library, query);

			AbstractWizard abstractWizard = (AbstractWizard)wizard;
			abstractWizard.addProperty(WizardConsts.QW_QUERY_OBJECT, query);
			abstractWizard.LoadInfo(LibraryUtils.getAssetQueryWrapper(library, query));
			return true;
		}

		/// <summary>
		/// The name must be given and not used by another query of the library.
		/// </summary>
		public bool IsValid()
		{
			string name = editQueryName.Text.Trim();
			if (name.Length == 0)
			{
				wizard.setWizardErrorMessage("Query name is missing. Please enter valid name");
				return false;
			}
			if (library.getLibraryModel().hasAssetQueryWithName(name) || library.getLibraryModel().hasModelBasedQueryWithName(name))
			{
				wizard.setWizardErrorMessage("Query with this name already exists. Please enter valid name");
				return false;
			}
			wizard.setWizardSubCaption("");
			return true;
		}

		public bool CanFinish()
		{
			return true;
		}

		private void editQueryName_TextChanged(object sender, EventArgs e)
		{
			wizard.RefreshButtonState();
		}
	}
}
