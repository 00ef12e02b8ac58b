/*
 * Builds one shared ImageList of 16x15 images from the SatelliteDll assembly's embedded resources
 * whose names begin with SatelliteDll.TreeViewIconList., and maps each resource's name after that
 * prefix to its image index. getImageNum and GetMainImageList both build the list on first use, so
 * callers need no setup call and always get the same list and indexes.
 */
using System;
using System.Collections ;
using System.Drawing ;
using System.Windows.Forms ;
using System.Reflection;
using com.selrorex.common.logging;
using java.lang;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Core.ResourceManagers
{
	/// <summary>
	/// Summary description for TreeViewIconManager.
	/// </summary>
	public class TreeViewIconManager
	{
        /// <summary>Copyright statement.</summary>
        public const String COPYRIGHT = "Copyright (c) 2003 SelroRex, Inc. All Rights Reserved.";

		///<summary>class name</summary>
		static private String CLASS_NAME = "TreeViewIconManager";

		///<summary>Logger object used for logging</summary>
		static private Logger logger = Logger.getLogger(CLASS_NAME);

        private const string IconPath = "SatelliteDll.TreeViewIconList.";
		
		private static ImageList MainImageList = null;
		private static Hashtable ImageIndexes = null;
		
		public static int getImageNum(string ImageName)
		{
			// Names not in the table return 0, which is the index of the first loaded image, not
			// an error value.
			if (ImageIndexes == null) Init();
			if (ImageIndexes.Contains(ImageName)) 
			{
				return (int)ImageIndexes[ImageName];}
			else
				return 0;
		}
		
		/// <summary>
		/// Both fields are set before InitImages runs, so if loading throws, later calls see them
		/// non-null and do not retry.
		/// </summary>
		private static void Init()
		{
			MainImageList = new ImageList();
			MainImageList.ImageSize = new Size(16, 15);
			
			ImageIndexes = new Hashtable();
			InitImages();
		}

		public static ImageList GetMainImageList()
		{
			if (MainImageList == null) 
			{
				Init();
			}

			return MainImageList;
		}
		
		private TreeViewIconManager()
		{
		}

        /// <summary>
        /// Ignores the key and returns an empty string.
        /// </summary>
        public static string GetString(string key)
        {
            return "";
        }

		static private void InitImages()
		{
            if(logger.isLoggable(Level.FINER))
            {
                logger.entering(CLASS_NAME,"InitImages");
            }
    			
			Assembly assemb = Assembly.Load( "SatelliteDll" );
			string[] theResources = assemb.GetManifestResourceNames();
			int i = 0;
			foreach ( string theResource in theResources )
			{
				if ( theResource.IndexOf( IconPath ) == 0 ) // Means that it starts with the string assigned to IconPath
				{
					assemb.GetManifestResourceStream( theResource );
					
					// For example, SatelliteDll.TreeViewIconList.node.bmp is stored under the key
					// node.bmp.
					string neoResource = theResource.Substring( IconPath.Length );
                    if(logger.isLoggable(Level.FINEST))
                    {
                        logger.finest(neoResource);
                    }
					// i equals the number of images added so far, so each key maps to the position
					// its bitmap takes in Images.
					ImageIndexes.Add( neoResource, i );
					Bitmap theBmp = new Bitmap( assemb.GetManifestResourceStream( theResource ) );
					MainImageList.Images.Add( theBmp );
					i++;
				}
			}
            if(logger.isLoggable(Level.FINER))
            {
                logger.exiting(CLASS_NAME,"InitImages");
            }
        
		}
	}
}
