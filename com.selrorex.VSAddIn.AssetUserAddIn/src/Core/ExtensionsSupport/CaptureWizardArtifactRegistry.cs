using System;
using java.util;
using com.selrorex.common.logging;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Core.ExtensionsSupport
{
	/// <summary>
	/// Summary description for CaptureWizardArtifactCategoryRegistry.
	/// </summary>
	public class CaptureWizardArtifactRegistry
	{
		public const string COPYRIGHT = "Copyright (c) 2003 SelroRex, Inc. All Rights Reserved.";

		// The collection of artifacts
		private ArrayList m_artifacts = new ArrayList();

		// The CLASS_NAME and logger for this class
		private static string CLASS_NAME = "CaptureWizardArtifactCategoryRegistry";
		private static Logger logger = Logger.getLogger(CLASS_NAME);


		/// <summary>
		/// Sent by ExtensionUtil from MessageBasedArtifactExtensionRegistry to add a CapturewizardArtifact instance to the registry
		/// </summary>
		/// <param name="artifact">An instance of CapturewizardArtifact</param>
		public void AddCaptureWizardArtifact(ICaptureWizardArtifact artifact)
		{
			// Duplicates are not checked; a later remove takes out only the first entry with a
			// matching ID.
			m_artifacts.add(artifact);

			if (logger.isLoggable(Level.INFO))
			{
				logger.info(CLASS_NAME, "RemoveCaptureWizardArtifact", "Added  CaptureWizardArtifact <" + artifact.ToString() + ">");
			}
		}

		/// <summary>
		/// Sent by ExtensionUtil from MessageBasedArtifactExtensionRegistry when a plugin is deregistered
		/// </summary>
		/// <param name="artifact">An instance of CapturewizardArtifact</param>
		/// <returns>true if the artifact was removed</returns>
		public bool RemoveCaptureWizardArtifact(ICaptureWizardArtifact artifact)
		{
			bool found = false;
			for (int i=0; i<m_artifacts.size(); i++) 
			{
				ICaptureWizardArtifact a = (ICaptureWizardArtifact)m_artifacts.get(i);
				// Matching is by ID, not by reference, so any instance with the same ID removes
				// the stored one.
				if(a.GetID().Equals(artifact.GetID())) 
				{
					m_artifacts.remove(i);

					if (logger.isLoggable(Level.INFO))
					{
						logger.info(CLASS_NAME, "RemoveCaptureWizardArtifact", "Removed  CaptureWizardArtifact <" + artifact.ToString() + ">");
					}

					found = true;
					// Stopping after the first match avoids skipping the element that shifts down
					// after removal.
					break;
				}
			}
			return found;
		}

		/// <summary>
		/// Sent by MessageBasedArtifactExtensionRegistry to clear out the Artifacts
		/// </summary>
		public void ClearCaptureWizardArtifacts()
		{
			m_artifacts.clear();
		}

		/// <summary>
		/// A method to get all the CaptureWizardArtifacts.
		/// </summary>
		/// <returns>A collection of ICaptureWizardArtifacts</returns>
		public Collection GetCaptureWizardArtifacts()
		{
			// Returns the live internal list; changing it changes the registry.
			return m_artifacts;
		}

		/// <summary>
		/// A method to get an CaptureWizardArtifact by id.
		/// </summary>
		/// <param name="ID">The id string for the proper ICaptureWizardArtifact.</param>
		/// <returns>An ICaptureWizardArtifact.</returns>
		public ICaptureWizardArtifact GetCaptureWizardArtifact(string ID) 
		{
			for(int i=0; i<m_artifacts.size(); i++) 
			{
				ICaptureWizardArtifact artifact = (ICaptureWizardArtifact)m_artifacts.get(i);
				if(artifact.GetID().Equals(ID)) 
				{
					return artifact;
				}
			}
			return null;
		}
	}
}
