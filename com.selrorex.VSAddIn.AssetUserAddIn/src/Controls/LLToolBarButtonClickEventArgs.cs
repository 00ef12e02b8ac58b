/*
 * Event data naming the LLToolBarButton behind a click, with the handler delegate for it.
 */
using System;
using System.Windows.Forms;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Controls
{
	/// <summary>
	/// Summary description for LLToolBarButton.
	/// </summary>
	public class LLToolBarButtonClickEventArgs : EventArgs
    {
        private LLToolBarButton button;

        /// <summary>
        /// Leaves Button null.
        /// </summary>
        public LLToolBarButtonClickEventArgs()
        {
        }

        public LLToolBarButtonClickEventArgs(LLToolBarButton button)
        {
            this.button = button;
        }

        public LLToolBarButton Button
        {
            get{return button;}
        }
    }

	public delegate void LLToolBarButtonClickEventHandler(object sender, LLToolBarButtonClickEventArgs e);
}
