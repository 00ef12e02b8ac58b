/*
 * Library item that carries a display title, an image name that defaults to "node.gif", and an
 * optional dispatcher reference; Favorites uses one for its root node. Its text form and its
 * equality both come from the title.
 */
using System;

namespace com.selrorex.logidex.plugins.core
{
    public class IntermediateLibraryItem : ILibraryItem
    {
        private ILibraryDispatcher library;

        private string title;
        private static readonly string IMAGE = "node.gif";

        private string imageName;


        public IntermediateLibraryItem(string title)
        {
            this.title = title;
            this.imageName = "node.gif";
        }

        public IntermediateLibraryItem(string title, ILibraryDispatcher library)
        {
            this.title = title;
            this.imageName = "node.gif";
            setLibrary(library);
        }

        /// <summary>
        /// Only this constructor sets an image other than the default, and setDisplayImage can
        /// change it later.
        /// </summary>
        public IntermediateLibraryItem(string title, string imageName, ILibraryDispatcher library)
        {
            this.title = title;
            this.imageName = imageName;
            setLibrary(library);
        }

        public virtual ILibraryDispatcher getLibrary()
        {
            return library;
        }

        public virtual void setLibrary(ILibraryDispatcher library)
        {
            this.library = library;
        }

        public virtual string getDisplayTitle()
        {
            return title;
        }

        public virtual string getDisplayImage()
        {
            return imageName;
        }

        public virtual void setDisplayImage(string imageName)
        {
            this.imageName = imageName;
        }

        public override string ToString()
        {
            return title;
        }

        /// <summary>
        /// Equality is a case-insensitive title match with another IntermediateLibraryItem, so
        /// "Favorites" equals "FAVORITES"; any other type compares unequal.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj is IntermediateLibraryItem)
            {
                IntermediateLibraryItem ili = (IntermediateLibraryItem) obj;
                return title.Equals(ili.ToString(), StringComparison.OrdinalIgnoreCase);
            }
            return false;
        }

    }
}
