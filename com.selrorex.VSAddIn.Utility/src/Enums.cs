namespace com.selrorex.VSAddIn.Utility
{
   /// <summary>
   /// Summary description for Enums.
   /// </summary>
   public class Enums
   {
      private Enums() {}
      
      /// <summary>
      /// The two confirm dialogs set Yes, YesAll, No or Cancel; neither sets NoAll.
      /// </summary>
      public enum MessageResult {Yes, YesAll, No, NoAll, Cancel}
   }
}
