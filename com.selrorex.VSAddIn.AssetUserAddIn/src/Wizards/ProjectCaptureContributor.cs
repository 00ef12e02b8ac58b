/*
 * Presets a capture configurator for a Visual Studio project. init enables the contributor only
 * for an EnvDTE Project. Unless the configurator reports a recapture, init then sets the asset
 * name, version and type, language classifiers and further defaults. Assembly information is read
 * last through AssemblyInfoContributor, after the classifiers.
 */
using System;
using System.IO;
using com.selrorex.external.assetsource;
using com.selrorex.logidex.plugins.extensibility;
using com.selrorex.common.logging;
using com.selrorex.VSAddIn.Utility;
using EnvDTE;
using VSLangProj;


using System.Resources;
using System.Collections;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Wizards
{
	public class ProjectCaptureContributor : ICaptureContributor {
		private static string CLASS_NAME = "ProjectCaptureContributor";
		private static Logger logger = Logger.getLogger(CLASS_NAME);
		public static string CONTRIBUTOR_ID = "com.selrorex.VSAddIn.AssetUserAddIn.Wizards.ProjectCaptureContributor";

		private Project m_projectToCapture = null;
		/// <summary>
		/// Stays false unless init received a Project; isEnabled reports it.
		/// </summary>
		private bool m_isEnabled = false;
		private ICaptureConfigurator m_configurator = null;

		/**
		 * The addin contains this message when the resourceToCapture parameter is a Project.
		 */
		public void init(ICaptureConfigurator configurator, Object resourceToCapture) {
			if (resourceToCapture is Project) {
				this.m_isEnabled = true;
				this.m_projectToCapture = (Project) resourceToCapture;
				this.m_configurator = configurator;

				// On a recapture only the project and configurator are stored and no values are
				// preset.
				if (!configurator.isRecapture()) 
				{
					try
					{
						//M_project name should always be a string.. this is just in case..
						object strObj = this.m_projectToCapture.Name;

						if (logger.isLoggable(com.selrorex.common.logging.Level.FINER)){
                            logger.finer("try to capture Asset name");
                        }

						m_configurator.setAssetName(strObj.ToString());
					}
					catch (System.Exception exc)
					{	
						// A failure to read the name is logged and capture continues.
						logger.severe(CLASS_NAME,"init",exc.ToString());
					}

					
					
					
					
					m_configurator.setAssetVersion("1.0");

                    //Attempt to resolve an Asset is of Project type
					try
					{
                        String prohectType = "Component";
					    try{
							// The OutputType value is parsed as an integer and cast to
							// prjOutputType, and its enum name is compared with
							// prjOutputTypeLibrary's. A match gives "Component" and anything else
							// "Application". Any failure reading or parsing it is swallowed,
							// leaving "Component".
							prjOutputType prjOutputType = (prjOutputType) int.Parse(this.m_projectToCapture.Properties.Item("OutputType").Value.ToString());
							if (prjOutputType.prjOutputTypeLibrary.ToString().Equals(prjOutputType.ToString())){
							    prohectType = "Component";
						    }
						    else{
							    prohectType = "Application";
						    }						
						}
						catch{}
                            
                        m_configurator.setAssetType(prohectType);
					}
					catch (System.Exception exc)
					{
						if (logger.isLoggable(com.selrorex.common.logging.Level.INFO)){
							logger.info(CLASS_NAME, "init", "unable to detect Project type" + exc.ToString());
						}
					}


					classifiers_init();
					captureAssemblyInfo(m_configurator, this.m_projectToCapture);
				}
			}
		}



        public void saveProperties() {
		}

		public bool isEnabled() {
			return this.m_isEnabled;
		}

		/// <summary>
		/// Returns a new list with two new artifact controls on every call.
		/// </summary>
		public java.util.Collection getArtifactControls(){
		    java.util.ArrayList lCW = new java.util.ArrayList();
		    lCW.add(new ACW_OutputFileExtension());
	        lCW.add(new ACW_SourcesByValueExtension());
		    return lCW;

	    }






        //captures assenbly info from the assembly info source
		private bool captureAssemblyInfo(ICaptureConfigurator configurator, Project projectToCapture)
		{
			AssemblyInfoContributor assemblyInfoContributor = new AssemblyInfoContributor();
		    assemblyInfoContributor.init(configurator, projectToCapture);
		    return assemblyInfoContributor.processAssemblyInfo();
		}

		/// <summary>
		/// Opens an existing file, so FileMode.Open throws if the file is absent, and reads into a
		/// buffer sized to the file's length.
		/// </summary>
		private byte[] LoadFile(String filename) {
			FileStream fs = new FileStream(filename, FileMode.Open);
			byte[] bytArr = new byte[(int)fs.Length];
			fs.Read(bytArr, 0, bytArr.Length);
			fs.Close();
			return bytArr;
		}

        private void TraceDomain(AppDomain domain){
        }





        //adds classifiers about the Language :)
		private void classifiers_init()
		{
			// get implementation-programming-language-general
			try
			{
				// Both classifiers take the same decoded CodeModel.Language. Each is guarded
				// separately, so a failure in one is logged at FINER and the other still runs.
				// DefaultValuesContributor then adds its defaults to the same configurator.
				String language = DTEUtils.decodeLanguage(this.m_projectToCapture.CodeModel.Language);
				this.m_configurator.addClassifier("implementation-programming-language-general", language);
			}
			catch (System.Exception exc)
			{
				if (logger.isLoggable(com.selrorex.common.logging.Level.FINER)){
					logger.finer(CLASS_NAME, "ClassifiersPage_Init", "add classifier implementation-programming-language-general " + exc.ToString());			
				}
				
			}

			// get interface-programming-language-general
			try
			{
				String language = DTEUtils.decodeLanguage(this.m_projectToCapture.CodeModel.Language);
				this.m_configurator.addClassifier("interface-programming-language-general", language);
			}
			catch (System.Exception exc)
			{
				if (logger.isLoggable(com.selrorex.common.logging.Level.FINER)){
					logger.finer(CLASS_NAME, "ClassifiersPage_Init", "add classifier interface-programming-language-general " + exc.ToString());			
				}
			}

            DefaultValuesContributor helper = new DefaultValuesContributor();
		    helper.init(this.m_configurator);
		}
         
	}
}
