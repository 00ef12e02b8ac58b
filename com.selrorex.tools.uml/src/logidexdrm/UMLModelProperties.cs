/*
 * Exposes model properties through IUMLModelProperties, optionally backed by a JDOM Element. Both
 * add methods accept a property and a value, but neither stores them.
 */
namespace com.selrorex.tools.uml.logidexdrm {
   using System;
   using System.ComponentModel;
   using org.jdom;
   using com.ms.vjsharp.cor;
   using com.selrorex.common;
   using com.selrorex.tools.uml;
   using com.selrorex.tools.utilities.log;
   
   [JavaInterfaces("1;com/selrorex/tools/uml/IUMLModelProperties;")]
   public class UMLModelProperties : UMLObject, IUMLModelProperties {
      public static System.String COPYRIGHT;
      private Element iv_properties;
      
      // EditorBrowsable attribute added by Microsoft Visual J# .NET Upgrade Tool.
      [EditorBrowsable(EditorBrowsableState.Never)] [JavaFlags(32770)]
      private void  InstanceHelper() {
         iv_properties = null;
      }
      
      /// <summary>
      /// Leaves iv_properties null, which addOperationProperty reports through a log event whenever
      /// it is called.
      /// </summary>
      public UMLModelProperties() {
         // generated prologue
         InstanceHelper();
      }
      
      public UMLModelProperties(Element theRoseModelProperties) {
         // generated prologue
         InstanceHelper();
         
         this.iv_properties = theRoseModelProperties;
      }
      
      public virtual void  addClassProperty(System.String theProperty, System.String theValue) {
      }
      
      public virtual void  addOperationProperty(System.String theProperty, System.String theValue) {
         // A null element is reported by logging an event that carries a new Exception, instead of
         // throwing it. With an element set, the call returns without further work.
         if (iv_properties == null)
            LogEvent.raiseLogEvent(10, "Object not set", "The iv_properties has not been set", 
                						"Please report this problem", new java.lang.Exception("Object not set"));
      }
   }
}
