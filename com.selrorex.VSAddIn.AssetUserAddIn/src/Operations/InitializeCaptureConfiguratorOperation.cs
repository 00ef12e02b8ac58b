/*
 * Prepares a CaptureConfigurator and a list of capture contributors for one resource. If no
 * configurator was supplied, Run creates one from the library model's asset type definitions and
 * templates. It then sets the add-in process name and the resource, and runs _UIOperation on the
 * UI thread of the library tree tool window. On first use, _UIOperation builds the contributor
 * list from the registry. If the caller passed a list in, _UIOperation instead re-initializes it
 * against the current configurator and resource. Callers read both results with
 * GetCaptureConfigurator and GetContributors after Run.
 */
using System;
using System.Windows.Forms;
using System.Collections;

using com.selrorex.common.logging;
using com.selrorex.common.metadata.asset;
using com.selrorex.VSAddIn.AssetUserAddIn.Services;
using com.selrorex.VSAddIn.AssetUserAddIn.Core.ExtensionsSupport;
using com.selrorex.VSAddIn.AssetUserAddIn.Core.ResourceManagers;
using com.selrorex.VSAddIn.AssetUserAddIn.Views;
using com.selrorex.@internal.automation;
using com.selrorex.logidex.plugins.core;
using com.selrorex.logidex.plugins.core.operations;
using com.selrorex.automation.asset;

using com.selrorex.logidex.plugins.extensibility;
using com.selrorex.logidex.plugins.wizards.cm;
using com.selrorex.VSAddIn.AssetUserAddIn.Core;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Operations
{
	public class InitializeCaptureConfiguratorOperation
	{
		public const string COPYRIGHT = "Copyright (c) 2003 SelroRex, Inc. All Rights Reserved.";

		private static string CLASS_NAME = "InitializeCaptureConfiguratorOperation";
		private static Logger logger = Logger.getLogger(InitializeCaptureConfiguratorOperation.CLASS_NAME);

		/// <summary>
		/// Parameterless delegate, so _UIOperation can be passed to Control.Invoke.
		/// </summary>
		private delegate void UIOperation();

		private ILibraryDispatcher m_library = null;
		private CaptureConfigurator m_captureConfigurator = null;
		private object m_resourceToCapture = null;
		/// <summary>
		/// Null means the list is built in _UIOperation; a non-null list passed to the constructor
		/// is reused and re-initialized.
		/// </summary>
		private java.util.ArrayList m_contributors = null;

		
		public InitializeCaptureConfiguratorOperation(ILibraryDispatcher library, object resourceToCapture, 
			CaptureConfigurator captureConfigurator, java.util.ArrayList contributors)
		{
			m_library = library;
			m_resourceToCapture = resourceToCapture;
			m_contributors = contributors;
			m_captureConfigurator = captureConfigurator;
		}


		/// <summary>
		/// The Run() method
		/// </summary>
		public void Run()
		{
			StatusEvent st = new StatusEvent();

			try
			{
				st.setTaskName("Initializing Capture wizard");

				// A configurator passed in by the caller is kept with its settings; only its
				// process name and resource are overwritten below.
				if (m_captureConfigurator == null)
				{
                    java.util.Collection assetTypeDefs = m_library.getLibraryModel().getAssetTypeDefinitions();
                    java.util.Collection assetTemplates = m_library.getLibraryModel().getAssetTemplates();

					m_captureConfigurator = new CaptureConfigurator(assetTypeDefs, assetTemplates);
				}
				m_captureConfigurator.setCaptureProcessName(CapturePropertiesData.ADDIN_PROCESS_NAME);
				m_captureConfigurator.setResourceToCapture(m_resourceToCapture);

                // The tool window supplies a control whose UI thread is used for contributor
                // setup.
                LibraryTreeCtrl ctrl = (LibraryTreeCtrl)FrameworkObj.getInstance().OpenOrCreateToolWindow("{61212654-783A-44F9-99E2-BC2FA6A4E783}");
				
				st.setProgress(70);

				// Invoke blocks until _UIOperation completes on the UI thread. An exception thrown
				// there is caught and logged below, and the contributor list may then be only
				// partly built.
				ctrl.Invoke(new UIOperation(this._UIOperation));
			}
			catch (Exception e)
			{
				logger.severe(CLASS_NAME, "Run", e.ToString());
			}
			finally
			{
				st.finished();
				st = null;
			}
		}

		/// <summary>
		/// Runs on the UI thread through Invoke from Run, after the configurator has its resource
		/// set.
		/// </summary>
		private void _UIOperation()
		{
			// has someone already created Contributors for us?
			if (m_contributors == null)
			{
				// We have no ready Contributors list -> create it

				// Create list of Contributors
				m_contributors = new java.util.ArrayList();

                // get registred capture wizard contributors
                CaptureWizardContributorRegistry contribRegistry = FrameworkObj.getInstance().ExtensionsRegistry.GetCaptureWizardContributorRegistry();
                java.util.Collection contribCollection = contribRegistry.GetAllContributors();
                java.util.Iterator contribIterator = contribCollection.iterator();

                // Each registered contributor is asked about support using the resource's full
                // type name string.
                Type type = m_resourceToCapture.GetType();
                String supportedResourceTypeName = type.FullName;

                // walk thru registry  
                while (contribIterator.hasNext())
				{
                    CaptureWizardContributor registeredContributor = (CaptureWizardContributor)contribIterator.next();
				  
					// is resource to cpture supportred
					try
					{
                        // Each contributor is tried on its own. A failure, or a class that is not
                        // an ICaptureContributor, is logged, that contributor is skipped, and the
                        // loop goes on.
                        if (registeredContributor.isResourceToCaptureSupported(supportedResourceTypeName))
						{
                            // create instance of ICaptureContributor
                            System.Object objContributor = registeredContributor.GetConfigurationElement().createExecutableExtension("class");
							
							if (objContributor is ICaptureContributor)
							{
                                ICaptureContributor contributor = (ICaptureContributor)objContributor;

								// init contributors
                                contributor.init((ICaptureConfigurator)m_captureConfigurator, m_resourceToCapture);
								// Only contributors that report enabled after init are kept;
								// disabled ones are dropped.
								if (contributor.isEnabled())
								{
                                    m_contributors.add(contributor);
								}
							}
							else
							{
								// Thrown into the local catch block, so it is only logged and the
								// loop continues.
								throw new System.Exception("ASSERT FAILED objContributor is not a ICaptureContributor");
							}
						}
					}
					catch(System.Exception ex)
					{
                        logger.severe(CLASS_NAME, "InitializeCaptureConfiguratorOperation","creating Contributor + " + registeredContributor.ToString() + "failed." + ex.ToString() );
					}
				}
			}
			else
			{
				// Contributors list is in place

				// "re-init"  Contributors against current architecture!
                java.util.Iterator cIt = m_contributors.iterator();
                // Re-init reuses the same instances without checking support or enabled state
                // again.
                while (cIt.hasNext())
				{
                    com.selrorex.logidex.plugins.extensibility.ICaptureContributor contrib = (com.selrorex.logidex.plugins.extensibility.ICaptureContributor)cIt.next();
					contrib.init((ICaptureConfigurator)m_captureConfigurator, m_resourceToCapture);
				}
			}
		}

        public CaptureConfigurator GetCaptureConfigurator()
		{
			return this.m_captureConfigurator;
		}

		public java.util.ArrayList GetContributors()
		{
			return this.m_contributors;
		}
	}
}
