/*
 * Sets up and runs the import wizard for one library artifact. RunWizard picks the artifact
 * category that applies: either the only registered category, or the one whose ID matches the
 * artifact's category. When none or more than one match, it falls back to a generic type-selection
 * page. For a chosen category, createImportWizardPages first gets the artifact file onto local
 * disk and fills the wizard session, then adds the pages that the category's extension supplies. A
 * category flagged to finish after type selection runs its extension directly through
 * runExecutableExtension instead of showing the wizard, and the wizard built last stays available
 * through getImportWizard.
 */
using System;
using System.Resources;

using System.IO;
using Microsoft.Win32;
using System.Threading;

using System.Windows.Forms;
using EnvDTE;
using com.selrorex.logidex.plugins.core;
using com.selrorex.logidex.plugins.extensibility;
using com.selrorex.VSAddIn.AssetUserAddIn.Core;
using com.selrorex.VSAddIn.AssetUserAddIn.Core.ExtensionsSupport;
using com.selrorex.VSAddIn.AssetUserAddIn.Dialogs;
using com.selrorex.VSAddIn.AssetUserAddIn.Services;
using com.selrorex.VSAddIn.AssetUserAddIn.Operations;
using com.selrorex.VSAddIn.AssetUserAddIn.Wizards;
using com.selrorex.VSAddIn.ExtensibilitySupport;

using com.selrorex.common.logging;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Operations
{
      /// <summary>Contains methods for running Artifact Download Wizard </summary>
	  public class RunDownloadWizardOperation 
	  {
          private static string CLASS_NAME = "RunDownloadWizardOperation";
          private static Logger logger = Logger.getLogger(CLASS_NAME);
		   public const string COPYRIGHT = "Copyright (c) 2003 SelroRex, Inc. All Rights Reserved.";

          /// <summary>
          /// Every method reads the artifact's kind (by reference, by value, by description), its
          /// asset artifact and its source file from this wrapper.
          /// </summary>
          private AssetArtifactWrapper m_artifactWrap;
          private string m_assetName;
          private string m_assetId;
          /// <summary>
          /// Taken from the wrapper at construction and passed to the by-value download in
          /// createImportWizardPages.
          /// </summary>
          private ILibraryDispatcher m_lib;
          /// <summary>
          /// Set by RunWizard before page creation, so it holds a wizard even when page creation
          /// then fails; null if RunWizard never got that far.
          /// </summary>
          private ImportArtifactWizard m_importWizard = null;

			#region constructor

      /// <summary>Construct RunDownloadWizardOperation </summary>
      /// <param name="artifactWrap">AssetArtifactWrapper of the current artifact being downloaded</param>   
      /// <param name="assetName">Asset Name of the current Asset</param>       
      /// <param name="assetId">Asset Id of the current Asset</param>       
		  public RunDownloadWizardOperation(
			  AssetArtifactWrapper artifactWrap,
			  String assetName,
              String assetId)
		  {
			  this.m_artifactWrap = artifactWrap;
			  this.m_assetName = assetName;
			  this.m_assetId = assetId;
                          // The wrapper is dereferenced here, so a null artifactWrap fails at
                          // construction with a NullReferenceException.
                          this.m_lib = m_artifactWrap.getLibrary();
		  }	
		#endregion constructor

		#region create Download Import Wizard       
		 ///<summary>Runs the Import Wizard. It includes supporting generic Download Pages, as well as category specific pages.</summary>
     ///<returns>boolean = true, if the Wizard Import has run succesfully (did not throw any exceptions), false otherwise</returns>
      public bool RunWizard()
      {
        // Stays false unless the wizard is closed with OK or an executable extension runs without
        // throwing; exceptions also leave it false.
        bool bResult = false;

        try
        {

          IArtifactCategory oneLLType = null;

          ExtensionsRegistry extensionsRegistry = FrameworkObj.getInstance().ExtensionsRegistry;
          ArtifactCategoryRegistry artifactCategoryRegistry = extensionsRegistry.GetArtifactCategoryRegistry();
          java.util.Collection catCollection = null;

          // Only by-reference and by-value artifacts get a category list, with the argument 2 or 1
          // choosing the list; any other kind leaves catCollection null and ends at the generic
          // type page.
          if (m_artifactWrap.isByReference())
          {
            catCollection = artifactCategoryRegistry.GetCategories(2);
          }
          else
          {
            if (m_artifactWrap.isByValue())
            {
              catCollection = artifactCategoryRegistry.GetCategories(1);
            }
          }

          if (catCollection != null)
          {
              java.util.Iterator iter = catCollection.iterator();
              // A single registered category is taken as it is, without comparing its ID to the
              // artifact's category.
              if(catCollection.size() == 1)
              {
                  oneLLType = (IArtifactCategory)iter.next();
              }
              else
              {
                  // With zero or several categories, the one whose ID equals the artifact's
                  // category is searched for; an empty collection leaves oneLLType null.
                  String assetArtifactType = m_artifactWrap.getAssetArtifact().getCategory();
                  while (iter.hasNext())
                  {
                      IArtifactCategory aCategory = (IArtifactCategory)iter.next();
                      if (assetArtifactType.Equals(aCategory.ID))
                      {
                          if (oneLLType == null)
                          {
                              oneLLType = aCategory;
                          }
                          else // more than one ONE_LL_TYPE category registered for the current wizard
                          {
                              // A second matching category makes the choice ambiguous, so the
                              // result is cleared and the generic type page is used instead.
                              oneLLType = null;
                              break;
                          }
                      }
                  }
              }
          }
            
          // With no usable category, the wizard gets only the generic type page, built from the
          // wrapper and the asset name.
          if (oneLLType == null)
          {
            m_importWizard = new ImportArtifactWizard();
            DownloadArtifactTypePage typePage = new DownloadArtifactTypePage(m_importWizard, m_artifactWrap, m_assetName);
            m_importWizard.AddPage(typePage);
          }
          else 
          {
            m_importWizard = new ImportArtifactWizard();
            // Page creation has already reported its own failure or cancellation, so this returns
            // false without showing anything.
            if (!createImportWizardPages(oneLLType, m_importWizard))
            {
                return bResult;
            }
          }

          // For such a category the pages were built above, download included, but the dialog is
          // skipped and only the extension handler runs.
          if((oneLLType != null) && (oneLLType.FinishAfterTypeSelection))
          {
            bResult = runExecutableExtension(oneLLType);
          }
          else 
          {
            // Shown modally with the host window as owner; only OK counts as success, while Cancel
            // or closing returns false.
            if(m_importWizard.ShowDialog(FrameworkObj.getInstance().GetHandle()) == DialogResult.OK)
            {
                bResult = true;			
            }
          }

          
        }
        catch (System.Exception exc)
        {
          // Any exception while preparing or showing the wizard is logged and shown in the
          // exception dialog, and false is returned.
          logger.severe(CLASS_NAME, "RunWizard", exc.ToString());
          
          LibOperExceptionDialog dialog = new LibOperExceptionDialog("Error occured", "Unexpected exception: Failed to create Wizard.", exc.ToString());
          dialog.ShowDialog();
        }

        return bResult;
      }

      ///<summary>Runs the Import Wizard for the wizard extension that does not include any specific wizard pages.</summary>
	  ///<param name="selectedCategory">IArtifactCategory</param>
      ///<returns>boolean = true, if the Wizard Import has run succesfully (did not throw any exceptions), false otherwise</returns>
      public bool runExecutableExtension(IArtifactCategory selectedCategory) 
      {
        bool bResult = false;
        try 
        {
          // Creates the extension named importWizard from the category's configuration; an object
          // that is not an IArtifactHandler leaves the result false with no message.
          Object wizObj = selectedCategory.ConfigurationElement.createExecutableExtension("importWizard");
          if(wizObj is IArtifactHandler)
          {
            IArtifactHandler hand = (IArtifactHandler) wizObj;

            //create IExtensibleArtifact
            string category = m_artifactWrap.getAssetArtifact().getCategory();
            string name = m_artifactWrap.getAssetArtifact().getName();
            // Kind code is 1 by default, 2 when by reference, and 3 when by description; the
            // description check comes last, so 3 wins if both hold.
            int artType = 1;
            if(m_artifactWrap.isByReference())
            {
              artType = 2;
            }

            if(m_artifactWrap.isByDescription())
            {
              artType = 3;
            }
            
            String reference = m_artifactWrap.getAssetArtifact().getReference();
            // The handler's artifact carries the category, name, kind code, reference and local
            // source file name.
            ExtensibleArtifact art = new ExtensibleArtifact(category, name, artType, reference, m_artifactWrap.getSourceFilename());

            
            hand.setArtifact(art);
                        
            FrameworkObj framework = FrameworkObj.getInstance();
            // The host application object becomes the handler's environment before execute is
            // called.
            hand.setEnvironment(framework.getApplicationObject());

            // Success means only that execute returned without throwing.
            hand.execute();

            bResult = true;
          }
        }
        catch (System.Exception exc)
        {
          logger.severe(CLASS_NAME, "OnNext", exc.ToString());
          // Failures are logged and reported in a message box, and the result stays false.
          System.Windows.Forms.MessageBox.Show("Can not invoke extension", exc.ToString());
        }


        return bResult;
      }

      /// <summary>Creates Wizard Pages for the selected wizard extension</summary>
      /// <param name="selectedCategory">IArtifactCategory the item that identifies corresponding wizard.</param>
      /// <param name="importWizard">ImportArtifactWizard</param>
	  public bool createImportWizardPages
		(
			IArtifactCategory	selectedCategory,
			ImportArtifactWizard importWizard
		)
      {
        // Returns false on every failure or cancellation; errors other than a thread abort are
        // shown to the user here, so callers only need to stop.
        bool ret = true;
		  try 
		  {

				//check if we have already downloaded the file in the Type page
		    string fileName = "";

		    // For a by-reference artifact, what the reference points to is fetched before any page
		    // exists, so the pages can read the result from the session.
		    if(m_artifactWrap.isByReference())
		    {
				  string reference = m_artifactWrap.getAssetArtifact().getReference();
					
          DownloadByReferenceArtifactOperation download =
            new DownloadByReferenceArtifactOperation(reference);

          download.Run();
          Exception exData = download.GetException(); 

          // A thread abort ends the method quietly with false and no dialog.
          if (exData is ThreadAbortException)
          {
            ret = false;
            return ret;

          }
          if (exData != null)
          {
            LibOperExceptionDialog dialog = new LibOperExceptionDialog("Error occured", "Download Failed", exData.ToString());
            dialog.ShowDialog();
            ret = false;
            return ret;
          }

          // A user cancellation is only logged at INFO level and returns false.
          if (download.IsCanceled()) 
          {
            if (logger.isLoggable(Level.INFO))
            {
              logger.info(CLASS_NAME, "createImportWizardPages", "DownloadByReferenceArtifactOperation is cancelled");
            }
            ret = false;
            return ret;
          }

					// These session keys give the category's pages the reference, the download
					// handler, and the temporary file and folder.
					importWizard.GetSession().setProperty(WizardConsts.DW_DOWNLOAD_REFERENCE, reference);
					importWizard.GetSession().setProperty(WizardConsts.DW_DOWNLOAD_SCC_HANDLER, download.GetHandler());
					importWizard.GetSession().setProperty(WizardConsts.DW_DOWNLOAD_ARTIFACT_TEMP_FILENAME, download.GetFileName());
					importWizard.GetSession().setProperty(WizardConsts.DW_DOWNLOAD_ARTIFACT_TEMP_FOLDERNAME, download.GetFolder());
					
		    }
		    else
		    {
          // For a by-value artifact, the source file is reused if it exists on disk; otherwise the
          // artifact is downloaded by asset ID and artifact ID from the library.
          if (m_artifactWrap.isByValue())
          {
            fileName = m_artifactWrap.getSourceFilename();
            if (fileName == null || !File.Exists(fileName))
            {

              string reference = m_artifactWrap.getAssetArtifact().getReference();
              // Keeps only the last path segment of the reference, e.g. "docs/spec.txt" gives
              // "spec.txt"; '/' is checked after '\\', so when both occur the position after the
              // last '/' is used.
              int index = 0;
              if (reference.IndexOf("\\") != -1)
              {
                index = reference.LastIndexOf("\\") + 1;
              }
              if (reference.IndexOf("/") != -1)
              {
                index = reference.LastIndexOf("/") + 1;
              }
              reference = reference.Substring(index);
              // This temporary path is only logged; the path used from here on comes from the
              // download operation.
              fileName = ApplicationTempFolder.GetInstance().GetTempFileFullName(reference, true);
              if (logger.isLoggable(Level.FINER))
              {
                logger.finer(fileName);
              }
              DownloadArtifactOperation download =
                new DownloadArtifactOperation(m_artifactWrap.getAssetID(), m_artifactWrap.getAssetArtifact().getId(), m_lib);

              download.Run();
              Exception exData = download.Exception;

              if (exData is ThreadAbortException)
              {
                ret = false;
                return ret;

              }
              if (exData != null)
              {
                LibOperExceptionDialog dialog = new LibOperExceptionDialog("Error occured", "Download Failed", exData.ToString());
                dialog.ShowDialog();
                ret = false;
                return ret;
              }
              fileName = download.FileName;

            }
            // An empty or null name throws, and the catch below turns that into the page-creation
            // error dialog and false.
            if (fileName == "" || fileName == null)
            {
              throw new Exception("downloadArtifact failed - file not downloaded");
            }
            importWizard.GetSession().setProperty(WizardConsts.DW_DOWNLOAD_ARTIFACT_TEMP_FILENAME, fileName);
          }
          
		    }

        // These values are set for every category, whichever download branch ran, including
        // neither for other artifact kinds.
        string artCategory = selectedCategory.ID;
        importWizard.GetSession().setProperty(WizardConsts.DW_SELECTED_ARTIFACT_CATEGORY, artCategory);
				importWizard.GetSession().setProperty(WizardConsts.DW_ASSET_NAME, m_assetName);        
				importWizard.GetSession().setProperty(WizardConsts.DTE, FrameworkObj.getInstance().getApplicationObject());

				// The extension may be a whole wizard, whose pages are all added in order, or a
				// single page; any other object adds no page and the method still returns true.
				Object wizObj = selectedCategory.ConfigurationElement.createExecutableExtension("importWizard");
				if (wizObj is IExtensibleWizard)
				{
				  IExtensibleWizard iWiz = (IExtensibleWizard) wizObj;
          IExtensibleWizardPage[] pages = iWiz.getPages();

          foreach (IExtensibleWizardPage aPage in pages)
          {
            importWizard.AddPage(aPage);
          }
				}
				else if (wizObj is IExtensibleWizardPage)
				{
				  IExtensibleWizardPage iPage = (IExtensibleWizardPage) wizObj;
          importWizard.AddPage(iPage);					
				}
				
			 } 
		  catch (System.Exception err) 
		  {
			  // Any exception here, including one from the extension, is logged, shown to the
			  // user, and makes the result false.
			  logger.severe(CLASS_NAME, "OnNext", err.ToString());
        
        LibOperExceptionDialog dialog = new LibOperExceptionDialog("Error occured", "Failed to create wizard page", err.ToString());
        dialog.ShowDialog();

        ret = false;
		    
		  }

		  return ret;
	  }			
		#endregion create Download Import Wizard       

      /// <summary>
      /// Returns the wizard from the last RunWizard call, or null if none was created.
      /// </summary>
      public ImportArtifactWizard getImportWizard()
      {
          return m_importWizard;
      }

  }
}
