/*
 * String constants for Visual Studio automation: project kind GUIDs matched against Project.Kind,
 * language GUIDs matched against CodeModel.Language, and the display names that
 * DTEUtils.decodeLanguage returns for them.
 */
namespace com.selrorex.VSAddIn.Utility
{
   public class DTEConsts
   {
      #region Project Types

      /// <summary>
      /// In DTEUtils the setup kind selects the "Built Outputs" output group, and that comparison
      /// ignores case.
      /// </summary>
      public const string PRJ_KIND_VB_PROJECT            = "{F184B08F-C81C-45F6-A57F-5ABD9991F28F}";
      public const string PRJ_KIND_CSHARP_PROJECT        = "{FAE04EC0-301F-11D3-BF4B-00C04F79EFBC}";
      public const string PRJ_KIND_VBA_PROJECT           = "{13B7A3EE-4614-11D3-9BC7-00C04F79DE25}";
      public const string PRJ_KIND_JSHARP_PROJECT        = "{E6FDF86B-F3D1-11D4-8576-0002A516ECE8}";
      public const string PRJ_KIND_SETUP_PROJECT         = "{54435603-DBB4-11D2-8724-00A0C9A8B90C}";
      public const string PRJ_KIND_CPLUSPLUS_PROJECT     = "{8BC9CEB8-8B4A-11D0-8D11-00A0C91BC942}";
      #endregion

      #region Language IDs
      /// <summary>
      /// Each ID pairs with the LANG_ string of the same suffix below. decodeLanguage compares
      /// ignoring case, while getProjectSources tests the Visual C++ ID with exact, case-sensitive
      /// Equals.
      /// </summary>
      public const string LANG_ID_VISUAL_CSHARP_NET                      = "{B5E9BD34-6D3E-4B5D-925E-8A43B79820B4}";
      public const string LANG_ID_MICROSOFT_IDL                          = "{B5E9BD35-6D3E-4B5D-925E-8A43B79820B4}";
      public const string LANG_ID_MANAGED_EXTENSIONS_CPLUSPLUS           = "{B5E9BD36-6D3E-4B5D-925E-8A43B79820B4}";
      public const string LANG_ID_VISUAL_BASIC_NET                       = "{B5E9BD33-6D3E-4B5D-925E-8A43B79820B4}";
      public const string LANG_ID_VISUAL_CPLUSPLUS_NET                   = "{B5E9BD32-6D3E-4B5D-925E-8A43B79820B4}";
      public const string LANG_ID_VISUAL_JSHARP_NET                      = "{E6FDF8BF-F3D1-11D4-8576-0002A516ECE8}";
      #endregion

      #region Language Strings
      public const string LANG_VISUAL_CSHARP_NET                   = "Visual C# .NET";
      public const string LANG_MICROSOFT_IDL                       = "Microsoft IDL";
      public const string LANG_MANAGED_EXTENSIONS_CPLUSPLUS        = "Managed Extensions for C++";
      public const string LANG_VISUAL_BASIC_NET                    = "Visual Basic .NET (VB)";
      public const string LANG_VISUAL_CPLUSPLUS_NET                = "Visual C++ .NET";
      public const string LANG_VISUAL_JSHARP_NET                   = "Visual J# .NET";
      #endregion

      /// <summary>
      /// The private constructor keeps the class from being instantiated; its members are used only
      /// as constants.
      /// </summary>
      private DTEConsts() {}
   }
}
