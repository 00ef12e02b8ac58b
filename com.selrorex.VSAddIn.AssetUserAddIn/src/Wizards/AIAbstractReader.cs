/*
 * Base for readers that pull the assembly description, company, title and version from a project.
 * A subclass's captureAssemblyInfo fills the four protected fields; the getters just return them,
 * so each is null until a capture sets it.
 */
using EnvDTE;


namespace com.selrorex.VSAddIn.AssetUserAddIn.Wizards
{
    public abstract class AIAbstractReader : IAssemblyInfoReader
    {
        protected string m_assemblyDescription = null;
        protected string m_assemblyCompany     = null;
        protected string m_assemblyTitle       = null;
        protected string m_assemblyVersion     = null;

		public abstract bool captureAssemblyInfo( Project projectToCapture);

		public string GetAssemblyDescription()
		{
			return m_assemblyDescription;
		}

		public string GetAssemblyCompany()
		{
			return m_assemblyCompany;
		}

		public string GetAssemblyTitle()
		{
			return m_assemblyTitle;
		}

		public string GetAssemblyVersion()
		{
			return m_assemblyVersion;
		}


    } // AIAbstractReader
    
} // namespace com.selrorex.VSAddIn.AssetUserAddIn.Wizards
