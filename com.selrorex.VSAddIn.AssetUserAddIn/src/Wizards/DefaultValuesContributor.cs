using com.selrorex.common.logging;

using Logger = com.selrorex.common.logging.Logger;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Wizards
{
	using System;
	using com.selrorex.logidex.plugins.extensibility;
	using java.util;
	using LOGIDEXOPTIONPAGELib;

	/// <summary>
	/// This class should only contain classfiers that would be applicable to every resource
	/// </summary>
	public class DefaultValuesContributor
	{
        private static string CLASS_NAME = "DefaultValuesContributor"; 	
        private static Logger logger = Logger.getLogger(CLASS_NAME);

		// member variables
		ICaptureConfigurator m_configurator = null;
		
		// this is accessor to wizard properties
		WizardOptionPagePropertiesClass m_wizardPageProps = new WizardOptionPagePropertiesClass();

		public DefaultValuesContributor()
		{
		}

		/// <summary>
		/// This method should contain added only classifier that do not already exists.
		/// User values take precedence
		/// </summary>
		public void init(com.selrorex.logidex.plugins.extensibility.ICaptureConfigurator configurator)
		{
			m_configurator = configurator;

			// add author
			try
			{
				// Reading the option-page property can throw; the catch below skips the author tag
				// and leaves the other defaults unaffected.
				string authorName = m_wizardPageProps.AuthorClassifier;
				
				// An empty option value adds nothing, and a non-empty value the user already set
				// for author is kept, so user values win.
				if (authorName != "" && !isClassifierInitialized("author"))
				{
					m_configurator.addClassifier("author", authorName);
				}
			}
			catch (Exception e)
			{ // don't care
				if (logger.isLoggable(Level.FINER))
				{
					logger.finer(CLASS_NAME, "Init", "author " + e.ToString());
				}
			}
			
			// add vendor
			try
			{
				string vendorName = m_wizardPageProps.VendorClassifier;
				
				if (vendorName != "" && !isClassifierInitialized("vendor"))
				{
					m_configurator.addClassifier("vendor", vendorName);
				}
			}
			catch (Exception e)
			{ // don't care
				if (logger.isLoggable(Level.FINER))
				{
					logger.finer(CLASS_NAME, "Init", "vendor " + e.ToString());
				}
			}
	
			// add operating-system-general
			try
			{
				// Unlike author and vendor, this tag needs no option setting and is added whenever
				// no non-empty value exists.
				if (! isClassifierInitialized("operating-system-general"))
				{
					string osName = "Windows"; // for VS.NET all supported OSes are merged together
					
					m_configurator.addClassifier("operating-system-general", osName);
				}
			}
			catch (Exception e)
			{ // don't care
				if (logger.isLoggable(Level.FINER))
				{
					// The message names a different classifier than the one added above, so log
					// searches for operating-system-general will not find it.
					logger.finer(CLASS_NAME, "Init", "add classifier implementation-programming-language-general " + e.ToString());
				}
			}
		}

		/// <summary>
		/// True when at least one classifier under the schema has a non-empty value; a schema with
		/// no entries, or only empty values, counts as not set. The loop runs to the end and does
		/// not stop at the first match.
		/// </summary>
		private bool isClassifierInitialized(string schema)
		{
			Collection classifiers = m_configurator.getClassifiers(schema);
			bool isClassifierInitialized = false;

			Iterator itr = classifiers.iterator();
			while (itr.hasNext())
			{
				ICapturedClassifier classifier = (ICapturedClassifier)itr.next();
				// Uses string != and so compares values, not references; a null value also counts
				// as set.
				if (classifier.getValue() != "")
				{
					isClassifierInitialized = true;
				}
			}

			return isClassifierInitialized;
		}
	}
}
