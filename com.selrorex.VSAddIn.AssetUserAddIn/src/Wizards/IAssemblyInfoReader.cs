/*
 * Declares a reader that captures assembly info from an EnvDTE Project, returns a bool, and
 * exposes the description, company, title and version.
 */
using System.Windows.Forms;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Wizards{
	using Project=EnvDTE.Project;
	public interface IAssemblyInfoReader{
		bool captureAssemblyInfo(Project projectToCapture);
		string GetAssemblyDescription();
		string GetAssemblyCompany();
		string GetAssemblyTitle();
		string GetAssemblyVersion();
	}
}
