/*
 * Caches one image per decorator descriptor and mirrors each image into a shared ImageList,
 * recording its index so views can show it by number. GetImageDecorator creates and registers an
 * image on first request; GetImageIndex only reads.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Controls
{
	/// <summary>
	/// Summary description for DecoratorsRegistry.
	/// </summary>
	public class DecoratorsRegistry:IDisposable
	{
        private Hashtable images = new Hashtable(10);
        private ImageList imagelist = new ImageList();
        private Hashtable ImageIndexes = new Hashtable(10);

        public DecoratorsRegistry()
        {
        }

        public Image GetImageDecorator(IDecoratorDescriptor descriptor)
        {
            // The descriptor lookup uses its Equals and GetHashCode, so equal descriptors share
            // one image.
            Image img=(Image)images[descriptor];

            if(img != null)
            {
                return img;
            }
            else
            {
                img=descriptor.createImage();

                images.Add(descriptor, img);
                // The index is taken before the add, so the first image gets 0 and the second gets
                // 1.
                ImageIndexes.Add(img, imagelist.Images.Count);
                imagelist.Images.Add(img);

                return img;
            }
        }

        #region IDisposable Members

        public void Dispose()
        {
            foreach (Image image in images.Values)
            {
                image.Dispose();
            }

            images.Clear();
            ImageIndexes.Clear();
            imagelist.Images.Clear();
        }

        #endregion

        /// <summary>
        /// should be invoked after GetImageDecorator
        /// </summary>
        public int GetImageIndex(Image img)
        {
            // Unboxing a missing entry throws, so img must come from GetImageDecorator on this
            // same instance.
            int index=(int)ImageIndexes[img];

            return index;
        }

        public ImageList ImageList
        {
            get{return imagelist;}
        }
	}
}
