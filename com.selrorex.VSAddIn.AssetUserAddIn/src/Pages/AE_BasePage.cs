/*
 * Base for the pages of the asset properties editor, giving default validation, warning and
 * refresh hooks that subclasses override. InternalSetDirty sets this page's dirty flag and copies
 * it to a containing page.
 */
using System.Windows.Forms;


using com.selrorex.common.logging;





using com.selrorex.VSAddIn.AssetUserAddIn.Controls.Forms;



namespace com.selrorex.VSAddIn.AssetUserAddIn.Pages
{
	public class AE_BasePage : BaseTabPage
	{
		/// <summary>
		/// Starts true, so a page that never changes it always reports itself valid.
		/// </summary>
		protected bool m_isValid = true;

		protected WarningMessage m_warningMessage;

		public virtual bool ValidateMeta()
		{
			return true;
		}

		public virtual bool Valid
		{
			get
			{
				return m_isValid;
			}
		}

		public virtual WarningMessage WarningMessage
		{
			get
			{
				return m_warningMessage;
			}
		}

		protected AssetPropertiesEditor Editor
		{
			get
			{
				// A direct cast, so it throws if the container is not an AssetPropertiesEditor.
				return (AssetPropertiesEditor) TabContainer;
			}
		}

		public virtual void RefreshMetadata()
		{
		}

		protected ITabPage getParentPage()
		{
			if ( TabContainer is ITabPage )
			{
				return ( ITabPage ) TabContainer;
			}
			return null;
		}

		/// <summary>
		/// Only the immediate container is updated; it gets the flag only when it is itself an
		/// ITabPage.
		/// </summary>
		protected void InternalSetDirty( bool flag )
		{
			Dirty = flag;
			ITabPage parentPage = getParentPage();
			if ( parentPage != null )
			{
				parentPage.Dirty = flag;
			}
		}
	}
}
