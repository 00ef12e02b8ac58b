using System;
using Microsoft.Win32;
using System.Collections;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Windows.Forms;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Core
{
	/// <summary>
	/// Summary description for EditorRegistry.
	/// </summary>
	/// 
	public class EditorRegistry
	{
		public const String COPYRIGHT   = "Copyright (c) 2003 SelroRex, Inc. All Rights Reserved.";
		private  System.Windows.Forms.ImageList fileTypesImageCache;
		
		// Private Constructer
        private EditorRegistry() 
		{
			fileTypesImageCache = new ImageList();
			extMap = new System.Collections.Hashtable();
		}

		/// <summary>
		/// Static but reset in the instance constructor, so it is shared across all use through
		/// getInstance.
		/// </summary>
		private static System.Collections.Hashtable extMap ;

		private static EditorRegistry EditorRegistryInstance ;


		/// <summary>
		/// Lazy singleton with no locking, so it expects to be called from the UI thread only.
		/// </summary>
		public static EditorRegistry getInstance()  
		{
			if (EditorRegistryInstance == null) 
				EditorRegistryInstance = new EditorRegistry();
			return EditorRegistryInstance;
		}

		public System.Windows.Forms.ImageList getImageList() 
		{
			return fileTypesImageCache;
		}
 
		/// <summary>
		/// Add an image to the image list
		/// </summary>
		/// <param name="key">A key to reference an image</param>
		/// <param name="image">A reference to an image</param>
		/// <returns>The index of this image in the ImageList object.</returns>
		public int addImageDescriptor(String key, System.Drawing.Image image) 
		{

			Object value = extMap[key];
			int index = -1;
			if (value == null) 
			{
                fileTypesImageCache.Images.Add(image);
                index = fileTypesImageCache.Images.Count - 1;
				extMap.Add(key, index);
			} 
			else 
			{
				index = ((Int32)value);
			}
			return index;
		}

		/// <summary>
		/// Get an image from the image list
		/// </summary>
		/// <param name="extention">The key to access this image</param>
		/// <returns>The index of this image in the ImageList object, -1 if image doesn't exist</returns>
		public int getImageDescriptor(String extention) 
		{

			Object value = extMap[extention];
			int index = -1;
			if (value == null) 
			{
				SHFILEINFO shFileInfo = new SHFILEINFO();
				System.Drawing.Icon icon;
				try
				{
				// A zero return means the shell gave no icon, so nothing is cached and a later
				// call tries again.
				if (Win32.SHGetFileInfo(extention,
					0, 
					ref(shFileInfo),
					(uint)Marshal.SizeOf(shFileInfo),
                    (Win32.SHGFI_ICON | Win32.SHGFI_SMALLICON | Win32.SHGFI_USEFILEATTRIBUTES))  == (IntPtr)0 )
				{
					return -1;
				}
				icon = System.Drawing.Icon.FromHandle(shFileInfo.hIcon);
				}
				catch (DllNotFoundException)
				{
					icon = com.selrorex.VSAddIn.Utility.Util.GetSystemIcon(extention);
				}
				fileTypesImageCache.Images.Add(icon);
				// Indexes rest on ImageList only ever growing; removing an image would shift every
				// later cached index.
				index = fileTypesImageCache.Images.Count - 1;
				extMap.Add(extention, index);
			} 
			else 
			{
				index = ((Int32)value);
			}
			return index;
		}
		
	}
}
