using System;
using System.IO;
using System.Text.RegularExpressions;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Wizards
{
	/// <summary>
	/// A project file, either unpacked from a downloaded artifact or already in the solution: its
	/// name, its path relative to a base folder, its project GUID, and the project it matches.
	/// </summary>
	public class ProjectFileRecord
	{
		private string m_fullName;
		private string m_relativeName;
		private string m_projectGuid;
		private ProjectFileRecord m_matchingProject;

		public ProjectFileRecord(string projectFile, string baseDir)
		{
			m_fullName = projectFile;
			m_relativeName = projectFile;
			if (baseDir != null && projectFile.StartsWith(baseDir))
				m_relativeName = projectFile.Substring(baseDir.Length).TrimStart(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
			// Both the VS 2003 form (ProjectGuid = "{...}") and the MSBuild form (<ProjectGuid>{...}) are read.
			m_projectGuid = "";
			if (File.Exists(projectFile))
			{
				Match match = Regex.Match(File.ReadAllText(projectFile), "ProjectGuid\\s*(=\\s*\"|>)\\s*(\\{[^}]*\\})", RegexOptions.IgnoreCase);
				if (match.Success)
					m_projectGuid = match.Groups[2].Value.ToUpper();
			}
		}

		/// <summary>
		/// The project name: the file name without its extension.
		/// </summary>
		public string GetName()
		{
			return Path.GetFileNameWithoutExtension(m_fullName);
		}

		public string GetRelativeName()
		{
			return m_relativeName;
		}

		public string GetFullName()
		{
			return m_fullName;
		}

		/// <summary>
		/// The GUID in upper case with braces, or "" when the file names none.
		/// </summary>
		public string GetProjectGuid()
		{
			return m_projectGuid;
		}

		public void SetMatchingProject(ProjectFileRecord matchingProject)
		{
			m_matchingProject = matchingProject;
		}

		public override string ToString()
		{
			return GetName() + " (" + m_relativeName + ", " + m_projectGuid + ")" +
				(m_matchingProject == null ? "" : " matches " + m_matchingProject.GetRelativeName());
		}
	}
}
