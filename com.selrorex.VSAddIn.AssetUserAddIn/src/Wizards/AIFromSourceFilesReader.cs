using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using EnvDTE;

using com.selrorex.logidex.plugins.extensibility;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Wizards
{
	/// <summary>
	/// Provides capturing of assembly information from .cs source files attributes
	/// </summary>
	public class AIFromSourceFilesReader : AIAbstractReader
	{
        private static string CLASS_NAME = "AIFromSourceFilesReader";
        private static com.selrorex.common.logging.Logger logger = com.selrorex.common.logging.Logger.getLogger(CLASS_NAME);

        private const string ATTRIBUTE_TEST_JSHARP = @".*?@assembly.*?";

		public AIFromSourceFilesReader()
		{

		}

		#region IAssemblyInfoReader Members

		/// <summary>
		/// Returns false for any project that is not C#. J# and VB projects are rejected without
		/// the log message.
		/// </summary>
		public override bool captureAssemblyInfo(Project projectToCapture)
		{
			bool bResults = false;
			// C# project
			if (String.Compare(projectToCapture.Kind, "{FAE04EC0-301F-11D3-BF4B-00C04F79EFBC}", true) == 0)
			{
				bResults = captureAssemblyInfoCS(projectToCapture);
			}
			// Neither a J# nor a VB project
			else if (String.Compare(projectToCapture.Kind, "{E6FDF86B-F3D1-11D4-8576-0002A516ECE8}", true) != 0 &&
					 String.Compare(projectToCapture.Kind, "{F184B08F-C81C-45F6-A57F-5ABD9991F28F}", true) != 0)
			{
				if (logger.isLoggable(com.selrorex.common.logging.Level.FINEST))
					logger.finest(CLASS_NAME, "captureAssemblyInfo", "Project kind not supported for capturing assembly info from file. Project kind ='" + projectToCapture.Kind + "'");
			}
			return bResults;
		}
		#endregion

        /// <summary>
        /// Reads the attribute lines of the project's AssemblyInfo file into the reader's fields
        /// and returns true unless an exception occurs.
        /// </summary>
        public bool captureAssemblyInfoCS(Project projectToCapture)
        {
            bool bResults = false;
            try
            {

                // Find the AssemblyInfo file
                ProjectItem assemblyInfoCsFile = null;

                foreach (ProjectItem item in projectToCapture.ProjectItems)
                {
                    // Items without a code model or without files are skipped before
                    // get_FileNames(0) is called.
                    if (item.FileCodeModel != null && item.FileCount > 0)
                    {
                        string curFile = item.get_FileNames(0);
                        // Only a file name starting with "assemblyinfo.cs" (any case) counts, and
                        // when several match the last one found wins. Only top-level project items
                        // are examined, so a file inside a folder item is not found.
                        curFile = System.IO.Path.GetFileName(curFile).ToLower();

                        if (curFile.IndexOf("assemblyinfo.cs") == 0)
                        {
                            assemblyInfoCsFile = item;
                        }
                    }

                }

                if (assemblyInfoCsFile != null)
                {
                    String fileName = assemblyInfoCsFile.get_FileNames(0);
                    if (File.Exists(fileName))
                    {

                        // open for read only
                        using (StreamReader sr = new StreamReader(fileName))
                        {
                        string line = null;
                        // Set filter for attribute line
                        Regex rgFilter = new Regex(@".*?\[assembly:.*?", RegexOptions.IgnoreCase);
                        while ((line = sr.ReadLine()) != null)
                        {
                            if (rgFilter.IsMatch(line))
                            {
                                // Get the Group Match
                                Regex excludeWhiteSpace = new Regex(@".*?(Assembly\w*?)\s*?\(\s*?\""(.*?)\""\s*?\).*?", RegexOptions.IgnoreCase);

                                Match matchString;
                                matchString = excludeWhiteSpace.Match(line);
                                if (matchString.Success)
                                {
                                    if (matchString.Groups.Count > 1 && matchString.Groups[1].Captures.Count > 0 && matchString.Groups[2].Captures.Count > 0)
                                    {

                                        String attributeName = matchString.Groups[1].Captures[0].Value;
                                        String attributeValue = matchString.Groups[2].Captures[0].Value;
                                        // Replace escaped characters.
                                        attributeValue = attributeValue.Replace(@"\'", @"'");
                                        attributeValue = attributeValue.Replace(@"\""", @""""); // \" -> "
                                        attributeValue = attributeValue.Replace(@"\\", @"\"); // \\ -> \
                                        attributeValue = attributeValue.Replace(@"\a", "\a"); // \a = alarm
                                        attributeValue = attributeValue.Replace(@"\b", "\b"); // \b = backspace
                                        attributeValue = attributeValue.Replace(@"\f", "\f"); // \f = form feed
                                        attributeValue = attributeValue.Replace(@"\n", "\n"); // \n = new line
                                        attributeValue = attributeValue.Replace(@"\r", "\r"); // \r = carriage return
                                        attributeValue = attributeValue.Replace(@"\t", "\t"); // \t = horizontal tab
                                        attributeValue = attributeValue.Replace(@"\v", "\v"); // \v = vertical tab
                                        // C# valid escape sequences are
                                        // Escape sequence	Character
                                        // \'	Single quote
                                        // \"	Double quote
                                        // \\	Backslash
                                        // \a	Alarm
                                        // \b	Backspace
                                        // \f	Form feed
                                        // \n	Newline
                                        // \r	Carriage return
                                        // \t	Horizontal tab
                                        // \v	Vertical tab

                                        if (attributeName.Length > 0 && attributeValue.Length > 0)
                                        {
                                            applyAttribute(attributeName, attributeValue);
                                        }
                                    }

                                }
                                else // Try again for verbatim strings
                                {
                                    // A verbatim literal fails the first pattern because of the @
                                    // before the quote, so it is read here instead.
                                    Regex excludeWhiteSpace2 = new Regex(@".*?(Assembly\w*?)\s*?\(\s*?@\""(.*?)\""\s*?\).*?", RegexOptions.IgnoreCase);
                                    Match matchString2 = excludeWhiteSpace2.Match(line);
                                    // When the match fails the groups have no captures, so these
                                    // checks also stand in for a Success test.
                                    if (matchString2.Groups.Count > 1 && matchString2.Groups[1].Captures.Count > 0 && matchString2.Groups[2].Captures.Count > 0)
                                    {

                                        String attributeName = matchString2.Groups[1].Captures[0].Value;
                                        String attributeValue = matchString2.Groups[2].Captures[0].Value;
                                        // In a verbatim literal only a doubled quote is special,
                                        // so no other escape is replaced.
                                        attributeValue = attributeValue.Replace(@"""""", @""""); // "" -> "

                                        // C# verbatim string literals:
                                        // 1. ...They remove the special meaning of any escape sequences within the verbatim string literal.
                                        // 2. ...They allow a verbatim string literal to contain embedded newlines.
                                        // 3. ...The only exception to a verbatim literal is the double quotes characters, because they use them as delimiters.
                                        // 4. To enable verbatim string literals to represent a "" as a single embedded ".

                                        if (attributeName.Length > 0 && attributeValue.Length > 0)
                                        {
                                            applyAttribute(attributeName, attributeValue);
                                        }
                                    }

                                }
                            }
                        }
                        }
                    }
                }
                // This is true whenever no exception occurred, even if no AssemblyInfo file was
                // found or no attribute was read.
                bResults = true;
            }
            catch (Exception e)
            {
                if (logger.isLoggable(com.selrorex.common.logging.Level.INFO))
                    logger.info(CLASS_NAME, "captureAssemblyInfoCS", e.ToString());
            }
            return bResults;
        }


          /// <summary>
          /// Apply a read attribute to its setter.
          /// </summary>
          /// <param name="attributeName">.NET Attribute Name i.e., AssemblyDescription</param>
          /// <param name="attributeValue">The attribute value from your source code</param>
        private void applyAttribute(String attributeName, String attributeValue)
        {
            if (logger.isLoggable(com.selrorex.common.logging.Level.FINEST))
                logger.finest(CLASS_NAME, "AIFromSourceFilesReader", " attributeName = '" + attributeName + "','" + attributeValue + "'");

            // The comparisons are case-sensitive, while the patterns ignore case. A name matched
            // in another casing, a name ending in "Attribute", or any other attribute is therefore
            // read but not stored. A later matching line overwrites an earlier one.
            if (attributeName.Equals("AssemblyTitle"))
            {
                m_assemblyTitle = attributeValue;
            }
            else if (attributeName.Equals("AssemblyDescription"))
            {
                m_assemblyDescription = attributeValue;
            }
            else if (attributeName.Equals("AssemblyCompany"))
            {
                m_assemblyCompany = attributeValue;
            }
            else if (attributeName.Equals("AssemblyVersion"))
            {
                // Remove the .* wildcard from the version number.
                attributeValue = attributeValue.Replace(".*", "");
                m_assemblyVersion = attributeValue;
            }
        }
	}
}
