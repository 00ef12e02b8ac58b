using java.util;
using com.selrorex.VSAddIn.ExtensibilitySupport;
namespace com.selrorex.VSAddIn.AssetUserAddIn.Core.ExtensionsSupport
{
	/// <summary>
	/// Summary description for ArtifactCategory.
	/// </summary>
	public class ArtifactCategory : IArtifactCategory 
	{
		public const string COPYRIGHT = "Copyright (c) 2003 SelroRex, Inc. All Rights Reserved.";

		/// <summary>
		/// Constructs an ArtifactCategory. This instance is returned by ArtifactCategoryRegistry.
		/// </summary>
		/// <param name="id">An id that uniquely identifies this category.</param>
		/// <param name="desc">A description that uniquely identifies this instance.</param>
		/// <param name="className">A class name that can be dynamically loaded to a WizardPage for this category instance.</param>
		/// <param name="image">An node image.</param>
		/// <param name="containtment">An integer that can be Constraints.ACCESSORY, PEER or TOP.</param>
		/// <param name="configurationElement">The configuration element that this instance is built from.</param>
		public ArtifactCategory(string id,string desc,string className,string image,int containtment,
			IConfigurationElement configurationElement) 
		{
			m_ID = id;
			m_desc = desc;
			m_className = className;
			m_image = image;
			m_containtment = containtment;
			this.m_configurationElement = configurationElement;
		}

		// The ID
		public string ID 
		{
			get 
			{
				return m_ID; // maintain 
			}
		}

		// The Description
		public string Description 
		{

			get 
			{
				return m_desc; //maintain 
			}

		}

		public string Image 
		{
			get 
			{
				return m_image; // maintain
			}
		}

		public string WizardClass 
		{

			get 
			{
				return m_className; // maintain
			}
		}

		public int Containtment 
		{
			get 
			{
				return m_containtment;// maintain
			}
		}

		/// <summary>
		/// This is the default category.
		/// </summary>
		public bool Default 
		{
			get 
			{
				return m_isDefault;
			}
			set 
			{
				m_isDefault = value;
			}
		}

		public bool FinishAfterTypeSelection 
		{
			get 
			{
				return m_isFinishAfterTypeSelection;
			}
			set 
			{
				m_isFinishAfterTypeSelection = value;
			}
		}

		public IConfigurationElement ConfigurationElement 
		{

			get 
			{
				return m_configurationElement;
			}
		}

		public override string ToString() 
		{
			return "ID :" + this.ID
				+ ", description: " + this.Description
				+ ", wizardClass: " + this.WizardClass
				+ ", default: " + this.Default;
		}


		private string			m_desc;
		private string			m_ID;
		private string			m_className;
		private string			m_image;
		private int				m_containtment;
		private IConfigurationElement m_configurationElement;
		private bool			m_isDefault=false;
		private bool			m_isFinishAfterTypeSelection = false;
	}
}
