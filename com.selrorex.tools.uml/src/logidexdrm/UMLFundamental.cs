/*
 * Stands in for a fundamental type, such as a built-in type name, wherever the UML code expects an
 * IUMLClass, so lookups can return an object for names that have no model element. Its only state
 * is the name given to the constructor and a vector of children managed through addChild,
 * removeChild and removeAllChildren. Name, qualified name, unique ID and ToString all come from
 * that one name, and Equals and GetHashCode both go through the unique ID. Queries about
 * structure, relations or properties log an "Operation is not valid" event and return null or
 * false instead of throwing, so callers get no exception and must handle those results.
 */
namespace com.selrorex.tools.uml.logidexdrm {
   using System;
   using System.ComponentModel;
   using com.ms.vjsharp.cor;
   using com.ms.vjsharp.lang;
   using com.selrorex.common;
   using com.selrorex.tools.uml;
   using com.selrorex.tools.utilities.log;
   
   /// <description>
   /// This class is a stub to provide a uml class object for a fundamental type (i.e. string, void)
   /// this is to ensure all properties that are called from Uml apis are considered defined for these types
   /// </description>
   [JavaInterfaces("1;com/selrorex/tools/uml/IUMLClass;")]
   public class UMLFundamental : IUMLClass {
      public static System.String COPYRIGHT;
      /// <summary>
      /// Set once by the constructor and read by getName, getQualifiedName, getUniqueID and
      /// ToString. There is no setter, so the hash code derived from it stays stable.
      /// </summary>
      private System.String iv_name;
      /// <summary>
      /// Holds children in insertion order. Duplicates are kept because addChild appends without
      /// checking.
      /// </summary>
      private java.util.Vector childrenAdded;
      
      // EditorBrowsable attribute added by Microsoft Visual J# .NET Upgrade Tool.
      [EditorBrowsable(EditorBrowsableState.Never)] [JavaFlags(32770)]
      private void  InstanceHelper() {
         iv_name = null;
         // InstanceHelper runs before the constructor body, so a new instance has an empty vector
         // and getChildCount returns 0 rather than failing.
         childrenAdded = new java.util.Vector();
      }
      
      public virtual void  addChild(System.Object @object) {
         // Appends without a duplicate check. Adding the same object twice gives getChildCount 2,
         // and one removeChild call then removes only the first copy.
         childrenAdded.addElement(@object);
      }
      
      /// <summary>
      /// Swaps in a fresh empty vector instead of clearing the old one, so the old vector is simply
      /// dropped.
      /// </summary>
      public virtual void  removeAllChildren() {
         childrenAdded = null;
         childrenAdded = new java.util.Vector();
      }
      
      public UMLFundamental(System.String className) {
         // generated prologue
         InstanceHelper();
         
         // The name is stored as given, with no check. For example, new UMLFundamental("string")
         // has name and qualified name "string".
         this.iv_name = className;
      }
      
      public virtual void  assignToComponent(IUMLComponent theComponent) {
         // Logs and returns without changing anything; no exception reaches the caller.
         LogEvent.raiseLogEvent(10, "Operation is not valid on a Fundamental Type",
               this.GetType().FullName+".assignToComponent"+"can not be called on a Fundamental Type", (System.String) null);
      }
      
      public virtual IUMLOperation cloneOperation(IUMLOperation theOperation) {
         LogEvent.raiseLogEvent(10, "Operation is not valid on a Fundamental Type",
               this.GetType().FullName+".cloneOperation"+"can not be called on a Fundamental Type", (System.String) null);
         // After logging, the caller gets null rather than a copy of the operation.
         return null;
      }
      
      /// <summary>
      /// Like the other unsupported collection getters here, this returns null rather than an empty
      /// collection, so a caller that iterates the result must test for null first.
      /// </summary>
      public virtual java.util.Collection getAssociateRoles() {
         LogEvent.raiseLogEvent(10, "Operation is not valid on a Fundamental Type",
               this.GetType().FullName+".getAssociateRoles"+"can not be called on a Fundamental Type", (System.String) null);
         return null;
      }
      
      public virtual java.util.Collection getAttributes() {
         LogEvent.raiseLogEvent(10, "Operation is not valid on a Fundamental Type",
               this.GetType().FullName+".getAttributes"+"can not be called on a Fundamental Type", "Fundamental Types can not have attributes");
         return null;
      }
      
      public virtual java.util.Collection getComponentSpecDataTypes(IUMLModel mdl) {
         LogEvent.raiseLogEvent(10, "Operation is not valid on a Fundamental Type",
               this.GetType().FullName+".getComponentSpecDataTypes"+"can not be called on a Fundamental Type", "Fundamental Types can not be stereotyped as component specificiations");
         return null;
      }
      
      public virtual java.util.Collection getComponentSpecFunctions(IUMLModel mdl) {
         LogEvent.raiseLogEvent(10, "Operation is not valid on a Fundamental Type",
               this.GetType().FullName+".getComponentSpecFunctions"+"can not be called on a Fundamental Type", "Fundamental Types can not be stereotyped as component specificiations");
         return null;
      }
      
      public virtual System.String getDocumentation() {
         // Returns fixed text without logging, so documentation can be shown for any fundamental
         // type.
         return "NO DOCUMENTATION AVAILABLE FOR FUNDAMENTAL TYPES";
      }
      
      public virtual java.util.Collection getInheritRelations() {
         LogEvent.raiseLogEvent(10, "Operation is not valid on a Fundamental Type",
               this.GetType().FullName+".getInheritRelations"+"can not be called on a Fundamental Type", "Fundamental Types have no inheritance");
         return null;
      }
      
      public virtual System.String getName() {
         return iv_name;
      }
      
      public virtual java.util.Collection getOperations() {
         LogEvent.raiseLogEvent(10, "Operation is not valid on a Fundamental Type",
               this.GetType().FullName+".getOperations"+"can not be called on a Fundamental Type", "Fundamental Types have no operations");
         return null;
      }
      
      public virtual IUMLClass getParentClass() {
         LogEvent.raiseLogEvent(10, "Operation is not valid on a Fundamental Type",
               this.GetType().FullName+".getParentClass"+"can not be called on a Fundamental Type", "Fundamental Types have no parents");
         return null;
      }
      
      public virtual System.String getPropertyValue(System.String theProperty) {
         LogEvent.raiseLogEvent(10, "Operation is not valid on a Fundamental Type",
               this.GetType().FullName+".getPropertyValue"+"can not be called on a Fundamental Type", "Fundamental Types have no properties");
         return null;
      }
      
      public virtual System.String getQualifiedName() {
         // There is no package prefix: the qualified name is the same string that getName returns.
         return iv_name;
      }
      
      public virtual java.util.Collection getRealizeRelations() {
         LogEvent.raiseLogEvent(10, "Operation is not valid on a Fundamental Type",
               this.GetType().FullName+".getRealizeRelations"+"can not be called on a Fundamental Type", "Fundamental Types have no realizations");
         return null;
      }
      
      public virtual java.util.Collection getRoles() {
         LogEvent.raiseLogEvent(10, "Operation is not valid on a Fundamental Type",
               this.GetType().FullName+".getRoles"+"can not be called on a Fundamental Type", "Fundamental Types have no roles");
         return null;
      }
      
      public virtual System.String getStereoType() {
         return "";
      }
      
      public virtual java.util.Collection getSubclasses() {
         LogEvent.raiseLogEvent(10, "Operation is not valid on a Fundamental Type",
               this.GetType().FullName+".getSubclasses"+"can not be called on a Fundamental Type", "Fundamental Types have no subclasses");
         return null;
      }
      
      public virtual java.util.Collection getSuperClasses() {
         LogEvent.raiseLogEvent(10, "Operation is not valid on a Fundamental Type",
               this.GetType().FullName+".getSuperClasses"+"can not be called on a Fundamental Type", "Fundamental Types have no super classes");
         return null;
      }
      
      public virtual System.String getUniqueID() {
         // For example, a type named "int" gets the ID "LLIFundType_int". Equals and GetHashCode
         // both use this string.
         return "LLIFundType_"+iv_name;
      }
      
      public virtual bool isFundamental() {
         // Always true here, which lets a caller branch before calling members that only log.
         return true;
      }
      
      public virtual bool isInterface() {
         return false;
      }
      
      public virtual void  openDetails(java.awt.Component component) {
         LogEvent.raiseLogEvent(10, "Operation is not valid on a Fundamental Type",
               this.GetType().FullName+".openDetails"+"can not be called on a Fundamental Type", "Fundamental Types have no details");
      }
      
      /// <summary>
      /// Returns false without logging, unlike realizesOperation, so it can be called on any class.
      /// </summary>
      public virtual bool operationExists(IUMLOperation theOperation) {
         return false;
      }
      
      public virtual bool overrideProperty(System.String theProperty, System.String theValue) {
         // Unlike the other messages, this one appends getName(), so the log shows which
         // fundamental type was asked. For "int", the text ends "on a Fundamental Type int".
         LogEvent.raiseLogEvent(10, "Operation is not valid on a Fundamental Type", 
               this.GetType().FullName+".overrideProperty "+"can not be called on a Fundamental Type "+getName(), "Fundamental Types have no properties");
         return false;
      }
      
      public virtual bool realizesOperation(java.util.Collection interfacesRealized, IUMLOperation theOperation) {
         LogEvent.raiseLogEvent(10, "Operation is not valid on a Fundamental Type",
               this.GetType().FullName+".realizesOperation"+"can not be called on a Fundamental Type", "Fundamental Types have no realizations");
         // Logs, then answers false, so a fundamental type never counts as realizing an operation.
         return false;
      }
      
      public virtual void  setRealizeRelation(IUMLClass theInterface) {
         LogEvent.raiseLogEvent(10, "Operation is not valid on a Fundamental Type",
               this.GetType().FullName+".setRealizeRelation"+"can not be called on a Fundamental Type", "Fundamental Types have no realizations");
      }
      
      /// <summary>
      /// Equality depends only on the unique ID, so any IUMLObject whose ID matches counts as
      /// equal, whatever its class. GetHashCode is derived from the same unique ID.
      /// </summary>
      public  override bool Equals(System.Object obj) {
         // Null, or any object that does not implement IUMLObject, fails the is test and yields
         // false. Two UMLFundamental("string") instances compare equal.
         if (obj is IUMLObject) {
            if (getUniqueID().Equals(((IUMLObject) obj).getUniqueID()))
               return true;
            else
               return false;
         }
         else
            return false;
      }
      
      public  override int GetHashCode() {
         // Hashes the same string that Equals compares, so equal objects share a hash code, as
         // hash tables require.
         return getUniqueID().GetHashCode();
      }
      
      public virtual java.util.Collection getComponentSpecFundamentalTypes(IUMLModel mdl) {
         LogEvent.raiseLogEvent(10, "Operation is not valid on a Fundamental Type",
               this.GetType().FullName+".getComponentSpecFundamentalTypes"+"can not be called on a Fundamental Type", "Fundamental Types can not be stereotyped as component specificiations");
         return null;
      }
      
      public virtual System.Object getChild(int index) {
         // Vector.elementAt throws for an index outside 0 to getChildCount()-1.
         return childrenAdded.elementAt(index);
      }
      
      public virtual int getChildCount() {
         return childrenAdded.size();
      }
      
      public virtual int getIndexOfChild(System.Object child) {
         // A linear scan that compares using each element's Equals, so the first match wins when a
         // child was added twice. When nothing matches, the method falls back to 0.
         for (int i = 0;i < childrenAdded.size(); i++) {
            if (childrenAdded.elementAt(i).Equals(child))
               return i;
         }
         //If can't find, then return default!!
         return 0;
      }
      
      public virtual void  removeChild(System.Object @object) {
         // removeElement removes only the first element equal to the argument and leaves the rest
         // in place. An object that is not present is ignored.
         childrenAdded.removeElement(@object);
      }
      
      public  override System.String ToString() {
         // Returns the bare name, the same string as getName.
         return iv_name;
      }
      
      [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
      [JavaFlags(32772)]
      public virtual System.Object MemberwiseClone() {
         // base.MemberwiseClone makes a shallow copy, so the clone shares the childrenAdded vector
         // with this instance until removeAllChildren replaces the vector on one of them.
         System.Object clone = base.MemberwiseClone();
         ObjectImpl.clone(this);
         return clone;
      }
   }
}
