/*
 * Wraps a JDOM Element describing an inheritance relation as an IUMLInheritRelation, with all
 * other behaviour inherited from UMLRelation.
 */
namespace com.selrorex.tools.uml.logidexdrm {
   using System;
   using System.ComponentModel;
   using org.jdom;
   using com.ms.vjsharp.cor;
   using com.ms.vjsharp.lang;
   
   [JavaInterfaces("1;com/selrorex/tools/uml/IUMLInheritRelation;")]
   public class UMLInheritRelation : com.selrorex.tools.uml.logidexdrm.UMLRelation, com.selrorex.tools.uml.IUMLInheritRelation {
      public static System.String COPYRIGHT;
      private Element iv_inheritRelation;
      
      // EditorBrowsable attribute added by Microsoft Visual J# .NET Upgrade Tool.
      [EditorBrowsable(EditorBrowsableState.Never)] [JavaFlags(32770)]
      private void  InstanceHelper() {
         iv_inheritRelation = null;
      }
      
      public UMLInheritRelation(Element theRoseInheritRelation) {
         // generated prologue
         InstanceHelper();
         
         // The element is stored as passed, with no null check. InstanceHelper's null assignment
         // runs first and is then overwritten here.
         this.iv_inheritRelation = theRoseInheritRelation;
      }
   }
}
