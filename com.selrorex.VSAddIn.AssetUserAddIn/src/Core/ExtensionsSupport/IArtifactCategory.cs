/*
 * Declares a read-only contract for an artifact category: its ID, description, image, wizard
 * class, Containtment integer, two flags and its configuration element.
 */
namespace com.selrorex.VSAddIn.AssetUserAddIn.Core.ExtensionsSupport{
	using IConfigurationElement=com.selrorex.VSAddIn.ExtensibilitySupport.IConfigurationElement;

	public interface IArtifactCategory{
		string ID{
			get;
		}
		string Description{
			get;
		}
		string Image{
			get;	
		}
		string WizardClass{
			get;
		}
		int Containtment{
			get;
		}
		bool Default{
			get;
		}
		bool FinishAfterTypeSelection{
			get;
		}
		IConfigurationElement ConfigurationElement{
			get;
		}
	}
}
