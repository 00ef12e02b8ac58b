namespace com.selrorex.tools.uml.logidexdrm
{
	using System;
	using System.ComponentModel;
	using com.ms.vjsharp.cor;
	using com.ms.vjsharp.lang;
	/// <summary>
	/// Read-only application over an asset model loaded from an XML file. The save, copy, publish,
	/// visibility and shutdown members do nothing.
	/// </summary>
	[JavaInterfaces("1;com/selrorex/tools/uml/IUMLApplication;")]
	public class UMLApplication
		: UMLObject
		, IUMLApplication
	{
		/// <summary>
		/// Fields start out through initFields, so no model is held until openModel finds an
		/// existing file.
		/// </summary>
		public UMLApplication()
			: base()
		{
			this.initFields();
		}
		/// <method>    handleModelNotSavedException </method>
		/// <summary>  Indicates a fatal error occured when saving a model before
		/// publishing. Depending on how the methods are used determines how this
		/// exception handler must react. An example of its use is shown below.
		/// <pre>
		/// 
		///  public void publishModel()  throws ModelNotSavedException
		///  {
		///     try
		///     {
		///        saveModel(true);
		///     }
		///     catch (ModelNotSavedException msve)
		///     {
		///           publishModel();
		///     }
		///  }
		/// </pre>
		/// Also proivdes a central location (per implementation of IUMLApplication) to
		/// gracefully shutup.
		/// 
		/// </summary>
		/// <returns>  none </returns>
		/// <exception cref="NoException">
		/// </exception>
		public virtual void handleModelNotSavedException()
		{
		}
		/// <method>    loadAssetModelXML </method>
		/// <summary>  method to open model File and set variable interally.
		/// 
		/// </summary>
		/// <param name="theModelXMLFile">  a parameter of type java.io.File. The
		/// model file.
		/// </param>
		/// <returns>  void </returns>
		/// <exception cref="NoException">
		/// </exception>
		/// <seealso cref="newModel() IUMLModel"/>
		/// <seealso cref="openModel(String theModelName) IUMLModel"/>
		/// <seealso cref="java.io.File"/>
		private void loadAssetModelXML(java.io.File theModelXMLFile)
		{
			// Debug information of method entry
			com.selrorex.tools.utilities.log.LogEvent.raiseLogEvent(
				40,
				"Opening Model",
				new System.Text.StringBuilder(new System.Text.StringBuilder(new System.Text.StringBuilder(ObjectImpl.getClass(this).getName()).Append(".openModel(").ToString()).Append(theModelXMLFile).ToString()).Append(")").ToString(),
				(String)null);
			// When the file does not exist, no model is held, so a model from an earlier
			// openModel call is not returned for the missing file.
			if (theModelXMLFile.exists())
			{
				iv_model = new com.selrorex.tools.uml.logidexdrm.UMLModel(theModelXMLFile);
			}
			else
			{
				iv_model = (IUMLModel)null;
			}
			// This entry is raised whether or not the file existed, so it does not confirm that a
			// model was loaded.
			com.selrorex.tools.utilities.log.LogEvent.raiseLogEvent(
				40,
				"xmlmdl model opened",
				theModelXMLFile != null?"non-null":"null",
				new System.Text.StringBuilder(new System.Text.StringBuilder(new System.Text.StringBuilder(ObjectImpl.getClass(this).getName()).Append(".openModel(").ToString()).Append(theModelXMLFile).ToString()).Append(")").ToString());
			return ;
		}
		/// <method>    openModel </method>
		/// <summary>  method to open a model.
		/// 
		/// </summary>
		/// <param name="theModelXMLName">  a parameter of type String. The name of the
		/// model file.
		/// </param>
		/// <returns>  IUMLModel The IUMLModel object that was created and opened.
		/// </returns>
		/// <exception cref="NoException">
		/// </exception>
		/// <seealso cref="loadAssetModelXML"/>
		/// <seealso cref="newModel() IUMLModel"/>
		/// <seealso cref="java.io.File"/>
		public virtual IUMLModel openModel(String theModelXMLName)
		{
			// The name is stored before loading, so it holds the requested path even when the file
			// is missing.
			this.iv_theModelXMLName = theModelXMLName;
			// A null name makes the java.io.File constructor throw before anything is loaded.
			java.io.File theModelXMLFile = new java.io.File(theModelXMLName);
			loadAssetModelXML(theModelXMLFile);
			// This is null when the named file does not exist.
			return iv_model;
		}
		/// <summary>  The model opened last, or null. </summary>
		public virtual IUMLModel getCurrentModel()
		{
			return iv_model;
		}
		/// <method>    saveAs </method>
		/// <summary>  method to save model as file
		/// 
		/// </summary>
		/// <param name="theFile">  a parameter of type String
		/// </param>
		/// <param name="saveUnits">  a parameter of type boolean
		/// </param>
		/// <returns>  void
		/// </returns>
		/// <exception cref="ModelNotSavedException">  thrown if model could not be
		/// saved.
		/// </exception>
		[JavaThrownExceptions("1;com/selrorex/tools/uml/ModelNotSavedException;")]
		public virtual void saveAs(String theFile, bool saveUnits)
		{
			// Method has not been implemented
		}
		/// <method>    copyModel </method>
		/// <summary>  method to copy model mains to another dir returns name of new
		/// model dir
		/// 
		/// </summary>
		/// <param name="srcModelFile">  a parameter of type String.
		/// </param>
		/// <param name="destModelDir">  a parameter of type String
		/// </param>
		/// <returns>  String The Above described object.
		/// </returns>
		/// <exception cref="ModelNotCopiedException">  thrown if model was not copied.
		/// </exception>
		[JavaThrownExceptions("1;com/selrorex/tools/uml/ModelNotCopiedException;")]
		public virtual String copyModel(String srcModelFile, String destModelDir)
		{
			// Method has not been implemented
			return (String)null;
		}
		/// <method>    saveModel </method>
		/// <summary>  method to save model, with option to save units
		/// 
		/// </summary>
		/// <param name="saveUnits">  a parameter of type boolean. Save all of the
		/// modified units.
		/// </param>
		/// <returns>  void
		/// </returns>
		/// <exception cref="ModelNotSavedException">  thrown if model was could not be
		/// saved
		/// </exception>
		[JavaThrownExceptions("1;com/selrorex/tools/uml/ModelNotSavedException;")]
		public virtual void saveModel(bool saveUnits)
		{
			// Method has not been implemented
		}
		/// <method>    getVisible </method>
		/// <summary>  method to check if user has turned on visibility
		/// 
		/// </summary>
		/// <returns>  boolean </returns>
		/// <exception cref="NoException">
		/// </exception>
		public virtual bool getVisible()
		{
			// IApplication always returns false
			return false;
		}
		/// <method>    newModel </method>
		/// <summary>  method to create new Rose model
		/// 
		/// </summary>
		/// <returns>  IUMLModel </returns>
		/// <exception cref="NoException">
		/// </exception>
		public virtual IUMLModel newModel()
		{
			// Returns null by default
			return (IUMLModel)null;
		}
		/// <method>    publishModel </method>
		/// <summary>  Method to save and publish a model. Determined by the Application State
		///             if publish was used, and published file is up to date, model saved.
		/// 
		/// 
		/// </summary>
		/// <returns>  </returns>
		/// <exception cref="ModelNotSavedException">  </exception>
		public virtual void publishModel()
		{
			// Method not implemented
		}
		/// <method>    setVisible </method>
		/// <summary>  method to set Rose application visibility
		/// 
		/// </summary>
		/// <param name="visible">  a parameter of type boolean
		/// </param>
		/// <returns>  void
		/// </returns>
		/// <exception cref="NoException">
		/// </exception>
		public virtual void setVisible(bool visible)
		{
			// Method not implemented
		}
		/// <method>    exit </method>
		/// <summary>  method to quit serna
		/// 
		/// </summary>
		/// <returns>  void
		/// </returns>
		/// <exception cref="NoException">
		/// </exception>
		public virtual void exit()
		{
			// Method not Implemented
		}
		/// <method>    release </method>
		/// <summary>  method to release Rose api
		/// 
		/// </summary>
		/// <returns>  void
		/// </returns>
		/// <exception cref="NoException">
		/// </exception>
		public virtual void release()
		{
			// Method not Implemented
		}
		/// <method>    releaseAll </method>
		/// <summary>  Cheap way to clean up. Close the Serna model, and release connection.
		/// 
		/// </summary>
		/// <returns>  void
		/// </returns>
		/// <exception cref="NoException">
		/// </exception>
		public virtual void releaseAll()
		{
			// Method not Implemented
		}
		/// <method>    writeErrorLog </method>
		/// <summary>  Hook to write error to XMI Exporter log file
		/// 
		/// </summary>
		/// <param name="theMsg">  </param>
		/// <returns>  </returns>
		/// <exception cref="NoException">  </exception>
		public virtual void writeErrorLog(String theMsg)
		{
		}
		/// <summary>
		/// Called from the constructor to reset the model to null and the file name to empty.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[JavaFlags(0x8002)]
		private void initFields()
		{
			this.iv_model = (IUMLModel)null;
			this.iv_theModelXMLName = "";
		}
		static UMLApplication()
		{
			COPYRIGHT = "\u00a9 Copyright 2000-2001 Example Software Inc. All rights reserved.";
		}
		/// <summary>  Copyright Notice </summary>
		[JavaFlags(25)]
		public static String COPYRIGHT;
		/// <summary>  The model that was opened. </summary>
		private IUMLModel iv_model;
		/// <summary>  The name of the model file. </summary>
		[JavaFlags(0)]
		public String iv_theModelXMLName;
	}
}
