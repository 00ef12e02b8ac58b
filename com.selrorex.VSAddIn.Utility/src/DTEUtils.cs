/*
 * Static helpers over the Visual Studio automation model. They collect a project's build output
 * files and source files, map language GUIDs to names, read the solution name, correct a project's
 * file path, and trace project details. The path helpers return only files that exist on disk at
 * the time of the call. getProjectSources uses GetProjectFullName for the project file and then
 * walks project items through addProjectItemFileNames, and TraceProject uses decodeLanguage and
 * TraceProperties. Trace output goes to the class logger at FINER or FINEST level and is skipped
 * otherwise.
 */
using System;
using System.Collections;
using System.IO;
using EnvDTE;
using com.selrorex.common.logging;

namespace com.selrorex.VSAddIn.Utility
{
   /// <summary>
   /// Static utility methods for accessing various VS .NET DTE objects
   /// </summary>
   public class DTEUtils
   {
      // static members that must be initialized before static class methods are called
      private static string CLASS_NAME = "DTEUtils";
      /// <summary>
      /// Static field initializers run in text order, so CLASS_NAME must stay declared above this
      /// line or the logger is created with a null name.
      /// </summary>
      private static Logger logger = Logger.getLogger( CLASS_NAME );

      private DTEUtils() {}

      public static string[] getOutputNames( Project projectToCapture )
      {
         if( logger.isLoggable( Level.FINER ) ) logger.entering( CLASS_NAME, "getOutputNames" );

         ArrayList   outputList = new ArrayList();

         // A project whose Kind equals the setup-project GUID, ignoring case, reads the "Built
         // Outputs" group; any other kind reads "Primary Output".
         string   targetGroupName = "Primary Output";
         if( string.Compare( projectToCapture.Kind, DTEConsts.PRJ_KIND_SETUP_PROJECT, true ) == 0 )
         {
            targetGroupName = "Built Outputs";
         }
         if( logger.isLoggable( Level.FINER ) ) logger.finer( "targetGroupName = '" + targetGroupName + "'" );

         // Only the active configuration's groups are read, so results follow whichever
         // configuration is active.
         OutputGroups  outputGroups       = projectToCapture.ConfigurationManager.ActiveConfiguration.OutputGroups;

         // Automation collections are 1-based, hence the index runs from 1 through Count
         // inclusive.
         for( int groupIndex = 1, getGroupsCount = outputGroups.Count; groupIndex <= getGroupsCount; groupIndex++ )
         {
            OutputGroup    nextGroup = outputGroups.Item( groupIndex );
            if( logger.isLoggable( Level.FINER ) ) logger.finer( "next groupname = '" + nextGroup.DisplayName + "'" );

            // Several matching groups would contribute all their files; no match leaves the list
            // empty.
            if( string.Compare( nextGroup.DisplayName, targetGroupName, true ) == 0 )
            {
               // FileURLs is cast to object[] and each entry to string; any other runtime type
               // throws InvalidCastException.
               object[]    outputPaths = ( object[] ) nextGroup.FileURLs;

               for( int getIndex = 0, getFileCount = outputPaths.Length; getIndex < getFileCount; getIndex++ )
               {
                  string   next = ( string ) outputPaths[ getIndex ];

                  string   strippedOff = @"file:///";
                  if( next.IndexOf( strippedOff ) != -1 )
                  {
                     next = next.Substring( strippedOff.Length );
                  }
                  if( logger.isLoggable( Level.FINEST ) ) logger.finest( "next candidate = '" + next + "'" );

                  // Paths not present on disk are dropped without notice.
                  if( File.Exists( next ) )
                  {
                     if( logger.isLoggable( Level.FINEST ) ) logger.finest( "candidate exists on disk, added." );

                     outputList.Add( next );
                  }
               }
            }
         }

         // Copies the untyped ArrayList into a typed string array; an empty result is a
         // zero-length array, never null.
         string[] outputNames = new string[ outputList.Count ];
         for( int count = 0, outputsCount = outputList.Count; count < outputsCount; count++ )
         {
            outputNames[ count ] = ( string ) outputList[ count ];
         }

         if( logger.isLoggable( Level.FINER ) ) logger.exiting( CLASS_NAME, "getOutputNames", outputNames );
         return outputNames;
      }

      /// <summary>
      /// Given the target language GUID return the language name
      /// </summary>
      /// <param name="LangId">GUID id in the EnvDTE.Project.CodeModel.Language enum</param>
      /// <returns></returns>
      public static string decodeLanguage( string LangId )
      {
         // Comparisons ignore case. An unknown or null ID falls through every test and returns an
         // empty string rather than null.
         if( string.Compare( LangId, DTEConsts.LANG_ID_VISUAL_CSHARP_NET, true ) == 0 )
         {
            return DTEConsts.LANG_VISUAL_CSHARP_NET;
         }
         if( string.Compare( LangId, DTEConsts.LANG_ID_MICROSOFT_IDL, true ) == 0 )
         {
            return DTEConsts.LANG_MICROSOFT_IDL;
         }
         if( string.Compare( LangId, DTEConsts.LANG_ID_MANAGED_EXTENSIONS_CPLUSPLUS, true ) == 0 )
         {
            return DTEConsts.LANG_MANAGED_EXTENSIONS_CPLUSPLUS;
         }
         if( string.Compare( LangId, DTEConsts.LANG_ID_VISUAL_BASIC_NET, true ) == 0 )
         {
            return DTEConsts.LANG_VISUAL_BASIC_NET;
         }
         if( string.Compare( LangId, DTEConsts.LANG_ID_VISUAL_CPLUSPLUS_NET, true ) == 0 )
         {
            return DTEConsts.LANG_VISUAL_CPLUSPLUS_NET;
         }
         if( string.Compare( LangId, DTEConsts.LANG_ID_VISUAL_JSHARP_NET, true ) == 0 )
         {
            return DTEConsts.LANG_VISUAL_JSHARP_NET;
         }
         return "";
      }

      /// <summary>
      /// Trace out all properties
      /// </summary>
      /// <param name="props"></param>
      public static void TraceProperties( Properties props )
      {
         // Everything is skipped unless FINER is enabled, so the properties are not enumerated
         // otherwise.
         if( logger.isLoggable( Level.FINER ) )
         {
            logger.finer( "    Project Properies" );
            logger.finer( "    =====" + props.Count.ToString() + "=====" );

            foreach( Property prop in props )
            {
               // Each property is logged in its own try, so an exception reading one Name or Value
               // skips only that entry.
               try
               {
                  logger.finer( "    Name = '" + prop.Name + "', Value = '" + prop.Value + "'" );
               }
               catch {}
            }
         }
      }

      /// <summary>
      /// Trace out a project object.
      /// </summary>
      /// <param name="proj"></param>
      public static void TraceProject( Project proj )
      {
         if( logger.isLoggable( Level.FINER ) )
         {
            logger.finer( "" );
            // Each field gets its own try, so an exception from one, for example a null CodeModel,
            // does not stop the others from being logged.
            try
            {
               logger.finer( "***Project Name = '" + proj.Name + "'" );
            }
            catch {}
            try
            {
               logger.finer( "Kind = '" + proj.Kind + "'" );
            }
            catch {}
            try
            {
               logger.finer( "Language = '" + proj.CodeModel.Language + "'" );
               logger.finer( "Language recognized = '" + decodeLanguage( proj.CodeModel.Language ) + "'" );
            }
            catch {}
            // TraceProperties sits outside any try, so an exception from reading proj.Properties
            // propagates to the caller.
            TraceProperties( proj.Properties );
         }
      }

      /// <summary>
      /// Recurse at each node down through all the child nodes to the subfolders to capture the filename
      /// for each.
      /// </summary>
      /// <param name="projectItem"></param>
      /// <param name="sources"></param>
      private static void addProjectItemFileNames( ProjectItem projectItem, java.util.Collection sources, bool isNeedToProcessChildren )
      {
         // File names are fetched with indexes 0 through FileCount - 1. Only names that exist on
         // disk are added, but every name is logged.
         for( int index = 0; index < projectItem.FileCount; index++ )
         {
            string      filename = projectItem.get_FileNames( ( short ) index );
            if( File.Exists( filename ) )
            {
               sources.add( filename );
            }

            if( logger.isLoggable( Level.FINER ) ) logger.finer( "filename = " + filename );
         }

         // With the flag false, only this item's own files are collected and its children are
         // skipped; once descending, every deeper level is walked with the flag true.
         if( isNeedToProcessChildren && ( projectItem.ProjectItems != null ) )
         {
            ProjectItems   projectItems = projectItem.ProjectItems;

            foreach( ProjectItem nextProjectItem in projectItems )
            {
               addProjectItemFileNames( nextProjectItem, sources, true );
            }
         }
      }

      /// <summary>
      /// Given a project, return a vector of filePathNames through all the project files/folders
      /// </summary>
      /// <param name="project"></param>
      /// <returns></returns>
      public static java.util.Collection getProjectSources( Project project )
      {
        java.util.ArrayList   projectSources = new java.util.ArrayList();

        // true means descend into sub-items. It turns false only for a project whose language ID
        // exactly equals the Visual C++ .NET ID, and a failure reading the code model leaves it
        // true.
        bool     result = true;
        try
        {
          if( project.CodeModel.Language.Equals( DTEConsts.LANG_ID_VISUAL_CPLUSPLUS_NET ) )
          {
            result = false;
          }
        } catch {}

         // When the project file exists it comes first in the result, using the path corrected by
         // GetProjectFullName.
         string   fullProjectName   = GetProjectFullName( project );
         if( logger.isLoggable( Level.FINER ) ) logger.finer( "project.FullName = '" + fullProjectName + "'" );
         if( File.Exists( fullProjectName ) )
         {
            projectSources.add( fullProjectName );
         }

         ProjectItems   currentProjectItems = project.ProjectItems;

         if( currentProjectItems != null )
         {
            foreach( ProjectItem nextProjectItem in currentProjectItems )
            {
              // Both branches collect the item's own files; only the first, taken when the item
              // has children and descent is allowed, goes deeper.
              if( nextProjectItem.ProjectItems != null && result != false )
              {
                 addProjectItemFileNames( nextProjectItem, projectSources, result );
              }
              else
              {
                 addProjectItemFileNames( nextProjectItem, projectSources, false );
              }
            }
         }
         // The returned collection holds only existing paths and may be empty but is never null.
         return projectSources;
      }

      /// <summary>
      /// Return the name of the current solution
      /// </summary>
      /// <param name="solution"></param>
      /// <returns></returns>
      public static string getSolutionName( Solution solution )
      {
         // A null Value makes ToString throw, so this never returns null.
         return ( ( EnvDTE._Solution )solution ).Properties.Item( "Name" ).Value.ToString();
      }

      public static string GetProjectFullName( Project Project )
      {
         if( logger.isLoggable( Level.FINER ) ) logger.entering( CLASS_NAME, "GetProjectFullName" );

         // Makes the path's extension match the one in UniqueName. FullName "C:\p\Foo" with
         // UniqueName "Foo\Foo.vcproj" has path extension "" and default "vcproj", so the result
         // is "C:\p\Foo.vcproj". FullName "C:\p\Foo.prj" with the same UniqueName also becomes
         // "C:\p\Foo.vcproj".
         string ProjectFullName = Project.FullName;

         // a hack to get around .NET Framework defaults if your language is not C# or Visual Basic
         int Dot = ProjectFullName.LastIndexOf( '.' );
         // A dot counts only if it lies after the last slash or backslash, so "C:\my.dir\Foo" has
         // no extension; a dot at index 0 is also ignored.
         string ProjectPathExtension = ( Dot > 0 && Dot > ProjectFullName.LastIndexOfAny( new char[] { '\\', '/' } ) ? ProjectFullName.Substring( Dot + 1 ) : "" );
         Dot = Project.UniqueName.LastIndexOf( '.' );
         // UniqueName's extension is taken after its last dot, with no separator check.
         string ProjectDefaultExtension = ( Dot > 0 ? Project.UniqueName.Substring( Dot + 1 ) : "" );
         // The comparison is case-sensitive, so a path ending ".CSPROJ" against a default of
         // "csproj" is rewritten to the lower-case form.
         if( ProjectPathExtension != ProjectDefaultExtension )
         {
            if( ProjectPathExtension == "" )
            {
               ProjectFullName = ProjectFullName + "." + ProjectDefaultExtension;
            }
            else
            {
               // Only the trailing extension text of the path is swapped.
               ProjectFullName = ProjectFullName.Substring( 0, ProjectFullName.Length - ProjectPathExtension.Length ) + ProjectDefaultExtension;
            }
         }

         if( logger.isLoggable( Level.FINER ) ) logger.exiting( CLASS_NAME, "GetProjectFullName", ProjectFullName );
         return ProjectFullName;
      }
   }
}
