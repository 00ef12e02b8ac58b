namespace com.selrorex.tools.uml.logidexdrm {
   using System;
   using System.ComponentModel;
   using org.jdom;
   using com.ms.vjsharp.cor;
   using com.ms.vjsharp.lang;
   using com.selrorex.common;
   using com.selrorex.tools.uml;
   using com.selrorex.tools.utilities.log;
   
   /* @LLDFDescription :
    * PROCEDURE getUniqueID()
    * - return iv_QName
    * PROCEDURE setQualifiedName(theQualifiedClassName)
    * - set iv_QName = theQualifiedClassName
    * PROCEDURE getQualifiedName
    * - return iv_QName
    * PROCEDURE getName()
    * - return library name
    * PROCEDURE toString()
    * - return getLibraryName(null)
    * PROCEDURE getLibraryName(IUMLPackage whichPkg)
    * - return library name
    * PROCEDURE getChildCount()
    * - return getChildren()
    * PROCEDURE getIndexOfChild(Object child)
    * - return index of child
    * PROCEDURE getChild(int index)
    * - return getChildren()
    * PROCEDURE getChildren()
    * - return getTopPackage.getChildren
    * PROCEDURE isChanged(HashMap timeStamp)
    * - see ILUMLObject
    * PROCEDURE getTimeStamp()
    * - see ILUMLObject
    * PROCEDURE expandPackage(String pkgToExpand)
    * - see ILUMLObject
    * PROCEDURE convertToIUMLObjects(String[] uids)
    * - see ILUMLObject
    * PROCEDURE selectPackage(Component parentComponent)
    * - see ILUMLObject
    * PROCEDURE selectComponentDiagram(Component parentComponent)
    * - see ILUMLObject
    * PROCEDURE selectClassDiagram(Component parentComponent)
    * - see ILUMLObject
    * PROCEDURE promptForSave()
    * - see ILUMLObject
    * PROCEDURE getTopPackage()
    * - return the list of packages and get first(top) package
    * PROCEDURE findComponentWithID(String theID)
    * - @see IUMLModel
    * PROCEDURE findComponentDiagramWithID(String theID)
    * - @see IUMLModel
    * PROCEDURE findComponentDiagram(String theName)
    * - @see IUMLModel
    * PROCEDURE findClassDiagramWithID(String theID)
    * - @see IUMLModel
    * PROCEDURE findComponent(String theName)
    * - @see IUMLModel
    * PROCEDURE findClassByQualifiedName(String theQualifiedName)
    * - @see IUMLModel
    * PROCEDURE findPackageByQualifiedName(String thePkgName)
    * - @see IUMLModel
    * PROCEDURE createExternalInterface(IUMLClass theClass
    *                                 , IUMLPackage thePackage
    *                                 , String externalFuncPropertyName
    *                                 , String externalDataTypePropertyName
    *                                 , String externalPropertyTrueValue)
    * - @see IUMLModel
    * PROCEDURE getProperties()
    * - @see IUMLModel
    * PROCEDURE getNumberOfClasses()
    * - @see IUMLModel
    * PROCEDURE getPackages()
    * - @see IUMLModel
    * PROCEDURE getComponents()
    * - @see IUMLModel
    * PROCEDURE getComponentDiagrams()
    * - @see IUMLModel
    * PROCEDURE addPackage(String theName)
    * - @see IUMLModel
    * PROCEDURE addComponentDiagram(String theName)
    * - @see IUMLModel
    * PROCEDURE addComponent(String theName)
    * - @see IUMLModel
    * PROCEDURE getClasses()
    * - @see IUMLModel
    * PROCEDURE Constructor
    * - set the document value
    */
   /// <description> This class is the ILUMLModel interface implementation ...
   /// In fact this class creates an XML Document with JDOM API and read the Rose_MDL
   /// file as an XML file ...
   /// </description>
   [JavaInterfaces("2;com/selrorex/tools/uml/IUMLModel;com/selrorex/tools/uml/logidexdrm/UMLConstants;")]
   public class UMLModel : UMLObject, IUMLModel, com.selrorex.tools.uml.logidexdrm.UMLConstants {
      public static System.String COPYRIGHT;
      /// <summary> JDOM Element for the model </summary>
      public org.jdom.Document iv_doc;
      
      /// <summary> Value of the model element ... </summary>
      public System.String iv_QName;
      
      /// <summary> the root JDOM Element ... </summary>
      private org.jdom.Element iv_root;
      private java.util.Vector iv_class_list;
      private int iv_class_count;
      private int iv_comp_count;
      private java.util.Vector iv_comp_list;
      private java.util.Vector iv_pkg_list;
      private java.util.Vector iv_pkg_elms;
      
      /// <summary> the drm package as the looking up cache value ... </summary>
      public UMLPackage iv_drmPkg;
      
      /// <summary> the model XML FileName ... </summary>
      private System.String iv_modelXMLFileName;
      
      private FundamentalClassList iv_fundamentalClsList;
      
      // EditorBrowsable attribute added by Microsoft Visual J# .NET Upgrade Tool.
      [EditorBrowsable(EditorBrowsableState.Never)] [JavaFlags(32770)]
      private void  InstanceHelper() {
         iv_doc = null;
         iv_QName = "";
         iv_root = null;
         iv_class_list = null;
         iv_class_count = 0;
         iv_comp_count = 0;
         iv_comp_list = null;
         iv_pkg_list = null;
         iv_pkg_elms = null;
         iv_modelXMLFileName = null;
         iv_fundamentalClsList = new UMLModel.FundamentalClassList(this);
      }
      
      /// <summary> Reads the model XML file; its first package is the drm package. </summary>
      public UMLModel(java.io.File theModelXMLFile) {
         InstanceHelper();
         iv_modelXMLFileName = theModelXMLFile.getAbsolutePath();
         iv_doc = new org.jdom.input.SAXBuilder(false).build(theModelXMLFile);
         iv_root = iv_doc.getRootElement();
         iv_drmPkg = (UMLPackage) getTopPackage();
      }
      
      /// <summary>
      /// Class unique IDs are looked up as qualified names; a missing name is turned into
      /// UniqueIdNotFound so callers that work by ID see a single exception type.
      /// </summary>
      public virtual IUMLClass findClassWithID(System.String theID) {
         try {
            return findClassByQualifiedName(theID);
         }
         catch (NameNotFoundException )  {
            throw new UniqueIdNotFound("The Class with ID "+theID+" was not found ");
         }

      }
      
      /// <summary>
      /// This is a linear scan over every operation of every class, and it matches the operation's
      /// qualified name against the ID. The first match wins.
      /// </summary>
      public virtual IUMLOperation findOperationWithID(System.String theID) {
         java.util.Iterator enumu = getClasses().iterator();
         while (enumu.hasNext()) {
            java.util.Iterator enums = ((UMLClass) enumu.next()).getOperations().iterator();
            while (enums.hasNext()) {
               IUMLOperation op = (IUMLOperation) enums.next();
               if (op.getQualifiedName().Equals(theID)) {
                  return op;
               }
            }
         }

         throw new UniqueIdNotFound("The Operation with ID "+theID+" was not found ");
      }
      
      /// <summary>
      /// The class list is built from the document once and then cached. Each call hands back a new
      /// list copy, so callers cannot change the cache through it.
      /// </summary>
      public virtual java.util.Collection getClasses() {
         if (iv_class_list == null) { //we haven't been asked for this list yet...
            iv_class_list = new java.util.Vector();
            Helper.vectorPutAll(UMLUtils.getAllClasses(iv_root),iv_class_list);
         }

         // Callers get a copy; findClassByName and findClassByQualifiedName read the cached vector
         // directly.
         return CommonUtils.create().toArrayList(iv_class_list);
      }
      
      public virtual IUMLComponent addComponent(System.String theName) {
         return null;
      }
      
      public virtual IUMLComponentDiagram addComponentDiagram(System.String theName) {
         return null;
      }
      
      public virtual IUMLComponent addComponent(System.String theName, IUMLComponentDiagram theDiag) {
         return null;
      }
      
      public virtual IUMLPackage addPackage(System.String theName) {
         return null;
      }
      
      /// <summary> Find the class by its name </summary>
      /// <description> Search in the model for the class with the specified name
      /// Returns: IUMLClass - the class, or a fundamental type class (if not found)
      /// </description>
      public virtual IUMLClass findClassByName(System.String theClsName) {
         // Called to fill iv_class_list; its return value is not needed.
         getClasses();
         java.util.Enumeration enum_Renamed = iv_class_list.elements();
         while (enum_Renamed.hasMoreElements()) {
            IUMLClass cls = (IUMLClass) enum_Renamed.nextElement();
            if (cls.getName().Equals(theClsName)) {
               return cls;
            }
         }
         IUMLClass fundCls = iv_fundamentalClsList.getClass(theClsName);
         if (fundCls == null) {
            fundCls = new UMLFundamental(theClsName);
            iv_fundamentalClsList.add(fundCls);
         }
         return fundCls;
      }
      
      /// <summary> Search for a package within the current model </summary>
      /// <description> Search in the model for the package with the specified package name
      /// Parameters: thePkgName - the package simple name
      /// Returns: IUMLPackage - the package
      /// Throws: NameNotFoundException - if not found
      /// </description>
      public virtual IUMLPackage findPackage(System.String thePkgName) {
         getPackages();
         java.util.Enumeration enum_Renamed = iv_pkg_list.elements();
         while (enum_Renamed.hasMoreElements()) {
            IUMLPackage pkg = (IUMLPackage) enum_Renamed.nextElement();
            if (pkg.getName().Equals(thePkgName)) {
               return pkg;
            }
         }
         throw new NameNotFoundException();
      }
      
      /// <summary>
      /// The lookup order is: cached drm package, packages, classes, then operations. Only an
      /// operation miss escapes, as UniqueIdNotFound. iv_drmPkg must be set before this is called.
      /// </summary>
      public virtual IUMLObject findWithID(System.String theUID) {
         if (theUID.Equals(iv_drmPkg.getQualifiedName()))
            return iv_drmPkg;
         try {
            return findPackageByQualifiedName(theUID);
         }
         catch (NameNotFoundException )  {
            try {
               return findClassByQualifiedName(theUID);
            }
            catch (NameNotFoundException )  {
               return findOperationWithID(theUID);
            }
         }

      }
      
      public virtual java.util.Collection getComponentDiagrams() {
         return null;
      }
      
      /// <summary> Return a vector of packages </summary>
      public virtual java.util.Vector getPackages() {
         if (iv_pkg_list == null) {
            iv_pkg_list = new java.util.Vector();
            Helper.vectorPutAll(UMLUtils.getAllPackages(iv_root, iv_modelXMLFileName),iv_pkg_list);
         }
         return iv_pkg_list;
      }
      
      public virtual java.util.Vector getComponents() {
         return null;
      }
      
      /// <summary> Number of classes in the model </summary>
      /// <returns> int </returns>
      public virtual int getNumberOfClasses() {
         // Zero also means "not yet counted", so an empty model is recounted on every call.
         if (iv_class_count == 0)
            iv_class_count = getClasses().size();
         return iv_class_count;
      }
      
      public virtual IUMLModelProperties getProperties() {
         return null;
      }
      
      public virtual IUMLClass createExternalInterface(IUMLClass theClass, IUMLPackage thePackage, System.String externalFuncPropertyName, System.String externalDataTypePropertyName, System.String externalPropertyTrueValue) {
              return null;
      }
      
      /// <summary> Find one class by using a qualified name </summary>
      /// <param name="theQualifiedName"> qualified name </param>
      public virtual IUMLClass findClassByQualifiedName(System.String theQualifiedName) {
         getClasses();
         java.util.Enumeration enum_Renamed = iv_class_list.elements();
         //first check the fundamental types ...
         if (iv_fundamentalClsList.containsName(theQualifiedName)) {
            return iv_fundamentalClsList.getClass(theQualifiedName);
         }
         while (enum_Renamed.hasMoreElements()) {
            UMLClass cls = (UMLClass) enum_Renamed.nextElement();
            if (cls.getQualifiedName().Equals(theQualifiedName)) {
               return cls;
            }
            else if (theQualifiedName.StartsWith(cls.getQualifiedName())) {
               // This assumes one separator character follows the prefix. An ID like "pkg.OuterX"
               // also passes StartsWith for "pkg.Outer" and yields "X".
               System.String theInnerName = theQualifiedName.Substring(cls.getQualifiedName().Length + 1);
               java.util.Enumeration innerChildren = cls.getInterfaces().elements();
               while (innerChildren.hasMoreElements()) {
                  UMLClass innerClass = (UMLClass) innerChildren.nextElement();
                  if (innerClass.getName().Equals(theInnerName)) {
                     return innerClass;
                  }
               }
            }
         }
         throw new NameNotFoundException();
      }
      
      public virtual IUMLClassDiagram findClassDiagramWithID(System.String theID) {
         return null;
      }
      
      public virtual IUMLComponent findComponent(System.String theName) {
         return null;
      }
      
      public virtual IUMLComponentDiagram findComponentDiagram(System.String theName) {
         return null;
      }
      
      public virtual IUMLComponentDiagram findComponentDiagramWithID(System.String theName) {
         return null;
      }
      
      public virtual IUMLComponent findComponentWithID(System.String theID) {
         return null;
      }
      
      /// <summary>
      /// The cached drm package is checked before the package list, so iv_drmPkg must not be null
      /// when this runs.
      /// </summary>
      public virtual IUMLPackage findPackageByQualifiedName(System.String thePkgName) {
         if (thePkgName.Equals(iv_drmPkg.getQualifiedName()))
            return iv_drmPkg;
         getPackages();
         java.util.Enumeration enum_Renamed = iv_pkg_list.elements();
         while (enum_Renamed.hasMoreElements()) {
            IUMLPackage pkg = (IUMLPackage) enum_Renamed.nextElement();
            if (pkg.getQualifiedName().Equals(thePkgName)) {
               return pkg;
            }
         }
         throw new NameNotFoundException();
      }
      
      /// <summary> Get the top package within the model </summary>
      public virtual IUMLPackage getTopPackage() {
         // The package list is rebuilt from the document on every call, and the first entry is
         // taken as the top package. An empty list throws.
         return (IUMLPackage) UMLUtils.getPackages(iv_root, iv_modelXMLFileName).elementAt(0);
      }

      public virtual void  promptForSave() {
      }
      
      public virtual IUMLClassDiagram selectClassDiagram(java.awt.Component parentComponent) {
         return null;
      }
      
      public virtual IUMLComponentDiagram selectComponentDiagram(java.awt.Component parentComponent) {
         return null;
      }
      
      /// <summary>
      /// IDs that cannot be found are logged and skipped, so the result can be shorter than the
      /// input and its positions may not line up with it.
      /// </summary>
      public virtual java.util.Collection convertToIUMLObjects(System.String[] uids) {
         //ensure the capacity...
         java.util.ArrayList objs = new java.util.ArrayList(uids.Length);
         //instantiate the null objectl, do this first because of the try finally block
         StatusEvent status = null;
         // The finally block closes the status display even when an unexpected exception stops the
         // loop.
         try {
            //create the status bar instance that won't have any status in it
            status =new StatusEvent("Inspecting objects...");
            //adjust the status bar to the performance...
            status.setMaxTasks(uids.Length);
            for (int i = 0;i < uids.Length; i++) {
               try {
                  IUMLObject obj = findWithID(uids[i]);
                  objs.add(obj);
                  status.setProgress(i);
               }

               catch (UniqueIdNotFound )  {
                  LogEvent.raiseLogEvent(10
                        , "Unique ID not found"
                        , "UML Object not found for selection"
                        , "If you have changed the model since entering this panel, please exit panel and re-enter");
               }

            }
         }

         finally {
            if (status != null)
               status.finished();
         }
         return objs;
      }
      
      public virtual java.util.List expandPackage(System.String pkgToExpand) {
         java.util.ArrayList listOfClasses = new java.util.ArrayList();
         // Only the first token is used, with dots and asterisks as delimiters. So "pkg.*" expands
         // package "pkg" by simple name; nested package names are ignored. An input with no token
         // throws NoSuchElementException.
         java.util.StringTokenizer strtok = new java.util.StringTokenizer(pkgToExpand, ".*");
         System.String pkgName = strtok.nextToken();
         try {
            IUMLPackage pkg = findPackage(pkgName);
            //we need to add to this list...
            java.util.List listedClasses = (java.util.ArrayList) pkg.getClasses();
            listOfClasses.ensureCapacity(listedClasses.size() + 10);
            listOfClasses.addAll(listedClasses);
         }

         catch (NameNotFoundException )  {
            //there is no package by that name to expand...  be quiet...
         }

         return listOfClasses;
      }
      
      public virtual java.util.HashMap getTimeStamp() {
         return null;
      }
      
      public virtual bool isChanged(java.util.HashMap timeStamp) {
         return false;
      }
      
      /// <summary>
      /// The children are rebuilt from the document on each call, so the child count, lookup by
      /// index and index lookup each re-read the package list.
      /// </summary>
      public virtual java.util.Vector getChildren() {
         java.util.Vector vec = new java.util.Vector();
         Helper.vectorPutAll(UMLUtils.getPackages(iv_root, iv_modelXMLFileName),vec);
         return vec;
      }
      
      public virtual System.Object getChild(int index) {
         return getChildren().elementAt(index);
      }
      
      public virtual int getChildCount() {
         return getChildren().size();
      }
      
      /// <summary>
      /// A child that is not found returns 0, the same as a match at the first position.
      /// </summary>
      public virtual int getIndexOfChild(System.Object child) {
         java.util.Vector childPkgs = getChildren();
         for (int i = 0;i < childPkgs.size(); i++) {
            if (childPkgs.elementAt(i).Equals(child))
               return i;
         }
         //If can't find, then return default!!
         return 0;
      }
      
      public  override System.String ToString() {
         return getLibraryName(null);
      }
      
      /// <summary>
      /// The argument is ignored; the name always comes from the root element's libraryName
      /// attribute.
      /// </summary>
      public virtual System.String getLibraryName(IUMLPackage pkg) {
         return iv_root.getAttributeValue("libraryName");
      }
      
      public  override System.String getName() {
         return iv_root.getAttributeValue("libraryName");
      }
      
      public virtual System.String getUniqueId() {
         return getQualifiedName();
      }
      
      public virtual void  setQualifiedName(System.String theQualifiedClassName) {
         iv_QName = theQualifiedClassName;
      }
      
      public  override System.String getQualifiedName() {
         return iv_QName;
      }
      
      public virtual IUMLPackage selectPackage(java.awt.Component parentComponent) {
         return null;
      }
      
      /// <summary> Inner class to keep track of which fundamental classes have been used, ensures that
      /// we have access to a uml class object for each fundamental class, even if it is by itself
      /// in the document (and was not referred to by a model element)
      /// </summary>
      [JavaFlags(34)]
      [InnerAttribute()]
      private class FundamentalClassList {
         private void  InitBlock() {
            clsNameList = new java.util.ArrayList();
            umlClsList = new java.util.ArrayList();
         }
         private java.util.ArrayList clsNameList;
         private java.util.ArrayList umlClsList;
         private UMLModel iv_parent;

         public FundamentalClassList(UMLModel parent) {
            InitBlock();
            iv_parent = parent;
            parent.GetType();
         }
         
         public virtual bool containsName(System.String name) {
            if (!clsNameList.contains(name))
               return false;
            else
               return true;
         }
         
         /// <summary>
         /// Duplicate names are not rejected. A duplicate would be shadowed, because lookups return
         /// the first index.
         /// </summary>
         public virtual void  add(IUMLClass umlCls) {
            clsNameList.add(((IUMLObject) umlCls).getName());
            umlClsList.add(umlCls);
         }
         
         public virtual int indexOf(System.String name) {
            return clsNameList.indexOf(name);
         }
         
         public virtual IUMLClass getClass(System.String name) {
            int index = clsNameList.indexOf(name);
            if (index == - 1)
               return null;
            else
               return (IUMLClass) umlClsList.get(index);
         }

         public virtual int size() {
            return clsNameList.size();
         }
         
         [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
         [JavaFlags(32772)]
         public virtual System.Object MemberwiseClone() {
            System.Object clone = base.MemberwiseClone();
            ObjectImpl.clone(this);
            return clone;
         }
         
         [JavaFlags(32769)]
         public  override System.String ToString() {
            return ObjectImpl.jloToString(this);
         }
      }
   }
}
