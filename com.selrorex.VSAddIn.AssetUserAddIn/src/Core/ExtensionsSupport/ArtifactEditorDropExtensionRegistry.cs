/*
 * Keeps the registered IDropExtension objects in a java.util ArrayList, which
 * GetArtifactEditorDropExtensions hands out directly rather than copying. Each addition is logged
 * at INFO level. Lookup by id is a linear scan.
 */
using System;
using java.util;
using com.selrorex.common.logging;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Core.ExtensionsSupport
{
	/// <summary>
	/// Summary description for ArtifactEditorDropExtensionRegistry.
	/// </summary>
	public class ArtifactEditorDropExtensionRegistry
	{
		public const string COPYRIGHT = "Copyright (c) 2003 SelroRex, Inc. All Rights Reserved.";

		// The collection of drop extensions
		private ArrayList m_dropExtensions = new ArrayList();

		// The CLASS_NAME and logger for this class
		private static string CLASS_NAME = "ArtifactEditorDropExtensionRegistry";
		/// <summary>
		/// One static logger shared by every instance of the registry.
		/// </summary>
		private static Logger logger = Logger.getLogger(CLASS_NAME);

		public void AddArtifactEditorDropExtension(IDropExtension dropExtension)
		{
			m_dropExtensions.add(dropExtension);

			// The isLoggable check skips building the message string when INFO is off.
			if (logger.isLoggable(Level.INFO))
			{
				logger.info(CLASS_NAME, "RemoveCaptureWizardArtifact", "Added  CaptureWizardArtifact <" + dropExtension.ToString() + ">");
			}
		}

		public void ClearArtifactEditorDropExtensions()
		{
			m_dropExtensions.clear();
		}

		public Collection GetArtifactEditorDropExtensions()
		{
			return m_dropExtensions;
		}

		public IDropExtension GetArtifactEditorDropExtension(string ID)
		{
			// The first extension whose id equals ID wins, so later duplicates are never returned;
			// null means no match.
			for(int i=0; i<m_dropExtensions.size(); i++) 
			{
				IDropExtension d = (IDropExtension)m_dropExtensions.get(i) ;
				if(d.GetID().Equals(ID))
					return d;
			}
			return null;
		}
	}
}
