/*
 * Implements the dialogs service with standard message boxes for information, errors and yes/no
 * questions, plus a modal connection dialog for a library. Each result is turned into a plain
 * value for the caller: a bool for questions, and a numeric code for the connection dialog. getId
 * returns the identifier constant for this service.
 */
using System;
using System.Windows.Forms;
using com.selrorex.logidex.plugins.core;
using com.selrorex.logidex.plugins.core.services;
using com.selrorex.VSAddIn.AssetUserAddIn.Dialogs;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Services
{
    public class DialogService : IDialogsService
    {
        public void openInfoDialog(String title, String message)
        {
            MessageBox.Show(message, title, MessageBoxButtons.OK, MessageBoxIcon.Information); 
        }

        public void openErrorDialog(String title, String message)
        {
            MessageBox.Show(message, title, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public bool openQuestion(String title, String message)
        {
            DialogResult res = MessageBox.Show(message, title, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            // Only Yes returns true; any other result counts as No.
            if(res == DialogResult.Yes){
                return true;
            } else {
                return false;
            }
        }

        /// <summary>
        /// The dialog is shown modally, with the handle from FrameworkObj as its owner; it returns
        /// 0 when the dialog ends with OK and 2 for any other result.
        /// </summary>
        public int openConnectToLibraryDialog(ILibraryConnection library)
        {
            ConnectionDialog connDialog = new ConnectionDialog(library);
            if(connDialog.ShowDialog(FrameworkObj.getInstance().GetHandle()) == DialogResult.OK)
            {
                return 0;
            } else {
                return 2;
            }
        }

        public String getId()
        {
            return ServicesConstants.IDialogsService_ID;
        }

    }
}
