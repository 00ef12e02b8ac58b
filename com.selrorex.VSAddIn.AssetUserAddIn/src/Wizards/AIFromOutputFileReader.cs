/*
 * Reads assembly metadata from the first built output file of a project. captureAssemblyInfo loads
 * that file, copies any non-blank description, company and title attributes and the assembly
 * version into the inherited fields, and logs any exception at INFO level.
 */
using System;
using EnvDTE;
using System.Reflection;
using com.selrorex.common.logging;


using com.selrorex.VSAddIn.Utility;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Wizards
{
    public class AIFromOutputFileReader : AIAbstractReader
    {
		private static string CLASS_NAME = "AIFromOutputFileReader";
		private static Logger logger = Logger.getLogger(CLASS_NAME);

		public AIFromOutputFileReader()
		{
		}

		public override bool captureAssemblyInfo(Project projectToCapture)
		{
			bool wasAbleToCapture = false;

			string[] founds = DTEUtils.getOutputNames(projectToCapture);
			string foundLoc = null;

			// Only the first output name is used; with no outputs nothing is loaded and false is
			// returned.
			if ( founds.Length > 0 )
			{
				foundLoc = founds[0];
			}

			if ( foundLoc != null )
			{
				try
				{
					// Loading from the file's bytes leaves the output file free for a later
					// rebuild and reads its current contents each time.
					Assembly assembly = System.Reflection.Assembly.Load(System.IO.File.ReadAllBytes(foundLoc));
					object[] attributes = assembly.GetCustomAttributes(true);

					// Success is reported once the attributes are loaded, even if none of the
					// three is present.
					wasAbleToCapture = true;
					for ( int ii = 0, jj = attributes.Length ; ii < jj ; ii++ )
					{
						if ( attributes[ii] is AssemblyDescriptionAttribute )
						{
							AssemblyDescriptionAttribute desc = (AssemblyDescriptionAttribute)attributes[ii];
							// Blank or whitespace-only values are skipped, so the field keeps
							// whatever it held before.
							if ( desc.Description != null && desc.Description.Trim() != "" )
							{
								m_assemblyDescription = desc.Description;
							}
						}
						else if ( attributes[ii] is AssemblyCompanyAttribute )
						{
							AssemblyCompanyAttribute comp = (AssemblyCompanyAttribute)attributes[ii];
							if ( comp.Company != null && comp.Company.Trim() != "" )
							{
								m_assemblyCompany = comp.Company;
							}
						}
						else if ( attributes[ii] is AssemblyTitleAttribute )
						{
							AssemblyTitleAttribute title = (AssemblyTitleAttribute)attributes[ii];
							if ( title.Title != null && title.Title.Trim() != "" )
							{
								m_assemblyTitle = title.Title;
							}
						}
					}

					// get the version number, different syntax from the attributes
					AssemblyName asmName = assembly.GetName();
					string vers = asmName.Version.ToString();
					if ( vers != null && vers.Trim() != "" )
					{
						m_assemblyVersion = vers;
					}
				}
				catch ( Exception e )
				{
					// An exception thrown before the attributes are read leaves the result false;
					// fields already set keep their values.
					if ( logger.isLoggable( Level.INFO ) )
					{
						logger.info( CLASS_NAME, "captureAssemblyInfoFromOutputFile", e.ToString());
					}
				}
			}

			return wasAbleToCapture;
		}

    } // AIFromOutputFileReader
    
} // namespace com.selrorex.VSAddIn.AssetUserAddIn.Wizards
