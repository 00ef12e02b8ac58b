/*
 * Holds one validation result: a status code, a message and the icon that goes with it. Work item
 * controllers build it once through the constructor, then read the three values back through the
 * getters.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using com.selrorex.VSAddIn.AssetUserAddIn.Core.ResourceManagers;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Core
{
	/// <summary>
	/// This class is used by work item controllers to display properties related to
	/// validation state
	/// </summary>
	public class ValidationState
	{
		public static readonly int OK = 0;
		public static readonly int ERROR = 1;
		public static readonly int WARNING = 2;
		/// <summary>
		/// Both icons are looked up once, when the class is first used, and shared by every
		/// instance.
		/// </summary>
		private static readonly Image WARNING_IMAGE = IconManager.GetMainImageList().Images[IconManager.getImageNum("bigwarning.gif")];
		private static readonly Image ERROR_IMAGE = IconManager.GetMainImageList().Images[IconManager.getImageNum("error.gif")];
		private string message;
		private int status;
		private Image stateImage;

		public ValidationState(int status, String message)
		{
			this.message = message;
			this.status = status;
			// Only ERROR and WARNING get an icon. OK, or any other number, leaves stateImage null.
			if (status == ERROR)
			{
				stateImage = ERROR_IMAGE;
			}
			else if (status == WARNING)
			{
				stateImage = WARNING_IMAGE;
			}
		}

		public String getMessage()
		{
			return message;
		}

		public int getStatus()
		{
			return status;
		}

		public Image getStateImage()
		{
			return stateImage;
		}

	} // class ValidationState
} // namespace
