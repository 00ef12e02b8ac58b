/*
 * Shows a reference model in the GRM view window, downloading the model first if the model
 * controller does not have it yet. launchDRM wraps the model in a ReferenceModelItem. When the
 * controller does not know the model's URN, it runs a LaunchDRMOperation under a progress dialog.
 * It then hands the query, model and library to the view and navigates the view with the library's
 * connection details. Failures are logged and shown in an error dialog rather than thrown, and
 * entry and exit are logged at FINER.
 */
using System;

using com.selrorex.common.logging;
using com.selrorex.external.library;
using com.selrorex.logidex.plugins.core;
using com.selrorex.VSAddIn.AssetUserAddIn.Core.ResourceManagers;
using com.selrorex.VSAddIn.AssetUserAddIn.Dialogs;
using com.selrorex.VSAddIn.AssetUserAddIn.Operations;
using com.selrorex.VSAddIn.AssetUserAddIn.Services;
using com.selrorex.VSAddIn.AssetUserAddIn.Views;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Core
{
  /// <summary>
  /// Opens the reference model viewer for the given model, loading the model
  /// first if needed, and navigates it with the given query
  /// </summary>

  public class LaunchDRMAction
    {
    public   const string COPYRIGHT = "Copyright (c) 2003 SelroRex, Inc. All Rights Reserved.";
    private static string CLASS_NAME = "LaunchDRMAction";
    private static com.selrorex.common.logging.Logger logger 
              = com.selrorex.common.logging.Logger.getLogger(CLASS_NAME);


    public static void launchDRM(ILibraryDispatcher Lib, FrameworkObj Framework, ReferenceModel drm, ModelBasedQueryWrapper tcs)
    {
    if (logger.isLoggable(Level.FINER)) {
      logger.entering("LaunchDRMAction", "launchDRM");
      }

      // A null drm skips all the work apart from the entry and exit logging.
      if (drm != null)
      {
        string nmToDisplay     = LibraryMessages.GetString("GRM");

        try
        {
          ReferenceModelItem gMod = new ReferenceModelItem(drm, Lib);
          ModelController controller = ModelController.getInstance();
          // The controller singleton tracks models by URN, and only a model it lacks is fetched.
          if (!controller.hasModel(drm.getURN()))
          {
            if (logger.isLoggable(Level.FINER)) {
              logger.finer("Retreiving Model xml");
            }
            ProgressBarDialog2 progressDialog   = new ProgressBarDialog2();
            LaunchDRMOperation opsDelegate      = new LaunchDRMOperation(gMod, Lib);
            progressDialog.Add(new ProgressBarHelper.OperationCallBack(opsDelegate.Run));
            progressDialog.RunWithProgress();
            // Called after the dialog has run so that an exception from the operation can surface
            // here and reach the catches below.
            progressDialog.ReThrowException();
          }

          GRMViewCtrl mvc = (GRMViewCtrl)Framework.OpenOrCreateToolWindow(GRMViewCtrl.GUID);
          mvc.setQuery(tcs);
          mvc.setDRM(gMod);
          mvc.setLibrary(Lib);
          if (logger.isLoggable(Level.FINER)) {
              logger.finer("Before navigate");
          }
          // The host is lowercased before navigating; the library name, user, password and project
          // URN all come from the same library.
          mvc.navigate(Lib.getHost().ToLower(), Lib.getLibraryIdentifier().getLibraryName(), Lib.getUser(), Lib.getPassword(), Lib.getLibraryProject().getURN());
          if (logger.isLoggable(Level.FINER)) {
              logger.finer("After navigate");
          }
          mvc.setVisible(true);

        }
        catch (LibraryException le)
        {
           logger.severe(le.chainedException.ToString());
           string msg1                              = string.Format(LibraryMessages.GetString("RETREIVE_OBJECT_FAILED"), nmToDisplay);
           // When the target exception is a NotFoundException, the generic message is replaced
           // with one that names the model and asks the user to refresh the explorer.
           if (le.getTargetException() is com.selrorex.automation.NotFoundException)
             msg1                                   = "The model named '"+drm.getName()+"' could not be found. It is likely " +
               "that the model was deleted during you session. Please refresh the Logidex Explorer to update the list of Reference Models.";
           LibOperExceptionDialog msgBox            = new LibOperExceptionDialog(LibraryMessages.GetString("ERROR_HEADER"), msg1, le.chainedException.ToString());
           msgBox.ShowDialog(FrameworkObj.getInstance().GetHandle());
        }
        catch (Exception e)
        {
          // Any other failure gets the generic retrieval message, with the exception text as the
          // details.
          logger.severe(e.ToString());
          string msg2                               = string.Format(LibraryMessages.GetString("RETREIVE_OBJECT_FAILED"), nmToDisplay);
          LibOperExceptionDialog msgBox             = new LibOperExceptionDialog(LibraryMessages.GetString("ERROR_HEADER"), msg2, e.ToString());
          msgBox.ShowDialog(FrameworkObj.getInstance().GetHandle());
        }
      }

    if (logger.isLoggable(Level.FINER)) {
      logger.exiting("LaunchDRMAction", "launchDRM");
      }
    }
  }
}
