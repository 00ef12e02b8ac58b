using System;
using com.selrorex.external.library;
		
namespace com.selrorex.logidex.plugins.core
{
	
	/// <g:class xmlns:g="http://xml.gsfc.nasa.gov/doc/">
	/// <summary>
	/// extension to ReferenceModel, holds additonal information needed by the client
	/// </summary>
	public class ReferenceModelItem : ILibraryItem
	{
		
		/// <summary>
		/// The model's name and URN are read on each call, never copied, so they follow the wrapped
		/// model.
		/// </summary>
		private com.selrorex.external.library.ReferenceModel model;
		
		private ILibraryDispatcher libraryDispatcher;
		
		/// <INFO>
		/// determines the image for this type of model (not used)
		/// </INFO> 
		private static System.String IMAGE = "drm.gif";

		
		public ReferenceModelItem(com.selrorex.external.library.ReferenceModel model, ILibraryDispatcher libraryDispatcher)
		{
			this.model = model;
			this.libraryDispatcher = libraryDispatcher;
		}
		
		
		virtual public System.String getDisplayTitle()
		{
			return model.getName();
		}

		virtual public System.String getDisplayImage()
		{
			// Always the same image name, matching the IMAGE field.
			return "drm.gif";
		}
		
		virtual public com.selrorex.external.library.ReferenceModel getDRM()
		{
			return model;
		}

		virtual public System.String getURN()
		{
			return model.getURN();
		}

		virtual public ILibraryDispatcher getLibrary()
		{
			return libraryDispatcher;
		}

		virtual public void  setLibrary(ILibraryDispatcher libraryDispatcher)
		{
			this.libraryDispatcher = libraryDispatcher;
		}
	}
}
