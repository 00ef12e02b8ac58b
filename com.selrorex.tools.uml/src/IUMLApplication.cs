using System;
namespace com.selrorex.tools.uml
{
	/** 
	 * Provides access to an instance of the UML Modeler. <p>
	 */
	public interface IUMLApplication
	{

		/** 
		 * Quit the Modeler Application.
		 */
		public void exit();

		/** 
		 * Create a new model.
		 */
		public IUMLModel newModel();

		/** 
		 * Add a message to the error log.
		 */
		public void writeErrorLog(String theMsg);

		/** 
		 * Get the current model.
		 */
		public IUMLModel getCurrentModel();

		/** 
		 * Sets the visibility state of the UMLApplication
		 * @param visible Pass true to make the UML Application visible, false to hide it.
		 */
		public void setVisible(bool visible);

		/** 
		 * Gets the current visiblity of the UML Application
		 */
		public bool getVisible();

		/** 
		 * Handles any model that is not saved by either prompting for a save, or
		 * backing it up to a temporary file.
		 */
		public void handleModelNotSavedException();

		/** 
		 * Opens a UMG model given a fully qualified file path.
		 * @return IUMLModel the opened model
		 */
		public IUMLModel openModel(String theModel);

		/** 
		 * Save the current model in the specified file.
		 * @param saveUnits Saves all referred compilation units within the .umg as well.
		 * @exception ModelNotSavedException Thrown when model cannot be saved.
		 */
		public void saveAs(String theFile, bool saveUnits) /*throws ModelNotSavedException*/;

		/** 
		 * Save the current model, prompting for filename if necessary.
		 * @exception ModelNotSavedException Thrown when model cannot be saved.
		 */
		public void saveModel(bool saveUnits) /*throws ModelNotSavedException*/;

		/** 
		 * Copy the model with the specified ID to a new model with the specified name.
		 * The model will be copied to the destination directory, which if not specfied
		 * will be the current model's directory.
		 */
		public String copyModel(String srcModelFile, String destModelDir) /*throws ModelNotCopiedException*/;

		/** 
		 * Release the Publish association for the current model.
		 */
		public void publishModel();

		/** 
		 * Releases the UML Applicaiton handle as well as all handles created from the
		 * UML Application.
		 */
		public void releaseAll();

		/** 
		 * Release the handle to the UML Application.
		 */
		public void release();
	}
	public static class IUMLApplication_Fields
	{
		public static String COPYRIGHT;
		/// <summary>
		/// Separator used inside qualified names, as in the "root::remotedata::remotedata" form
		/// that findPackageByQualifiedName accepts.
		/// </summary>
		public static String PACKAGE_DELIMINATOR = "::";
	}
}
