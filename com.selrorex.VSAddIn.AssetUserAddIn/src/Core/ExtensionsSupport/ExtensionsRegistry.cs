/*
 * Builds and caches five extension registries from the configuration elements that the
 * extensibility framework lists under each extension point ID in ExtensionsConsts. Each getter
 * creates its registry on its first call, fills it by reading the XML attributes and child
 * elements of every configuration element, and returns that same instance on every later call, so
 * configuration is read once per ExtensionsRegistry. An element that fails to parse, most often
 * because a required attribute is absent, is logged as severe and skipped while the rest still
 * load. The getters do not depend on each other and may be called in any order.
 */
using System;
using java.lang;
using java.util;

using System.Collections;
using System.Xml; 
using com.selrorex.VSAddIn.ExtensibilitySupport;
using com.selrorex.common.logging;

using com.selrorex.VSAddIn.AssetUserAddIn.Services;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Core.ExtensionsSupport
{
    /// <summary>
    /// All extensions supported by the add-in
    /// </summary>
    public class ExtensionsRegistry
    {
        /// <summary>Copyright statement.</summary>
        public const String COPYRIGHT = "Copyright (c) 2003,2004 SelroRex, Inc. All Rights Reserved.";

		///<summary>class name</summary>
		static private String CLASS_NAME = "ExtensionsRegistry";
		
		///<summary>Logger object used for logging</summary>
		static private Logger logger = Logger.getLogger(CLASS_NAME);


		/// <summary>
		/// Reference to IExtensibilityFramework object.
		/// </summary>
		private FrameworkObj m_framework = null;

		/// <summary>
		/// Reference to artifact category registry.
		/// </summary>
		private ArtifactCategoryRegistry m_artifactCategoryRegistry = null;

		/// <summary>
		/// Reference to protocol handler registry.
		/// </summary>
		private ProtocolHandlerRegistry m_protocolHandlerRegistry = null;

		/// <summary>
		/// Reference to capture wizard artifact registry.
		/// </summary>
		private CaptureWizardArtifactRegistry m_captureWizardArtifactRegistry = null;

		/// <summary>
		/// Reference to artifact editor drop extension registry.
		/// </summary>
		private ArtifactEditorDropExtensionRegistry m_artifactEditorDropExtensionRegistry = null;

		/// <summary>
		/// Reference to capture wizard Contributor extension registry.
		/// </summary>
		private CaptureWizardContributorRegistry m_captureWizardContributorRegistry = null;


		/// <summary>
		/// Constructor
		/// </summary>
		public ExtensionsRegistry(FrameworkObj framework)
		{
			// Every getter reaches the add-in configuration through this object, so it must be
			// non-null before any getter builds its registry.
			m_framework = framework;
		}
		/// <summary>
		/// Returns reference to IExtensibilityFramework object.
		/// </summary>
		public FrameworkObj Parent
		{
			get
			{
				// Returns the object given to the constructor; the field is never reassigned.
				return m_framework;
			}
		}
		#region getters / setters


		/// <summary>
		/// Gets artifact category registry.
		/// </summary>
		public ArtifactCategoryRegistry GetArtifactCategoryRegistry()
		{
            if (logger.isLoggable(Level.FINER))
			{
				logger.entering(CLASS_NAME,"GetArtifactCategoryRegistry");
			}
			// The registry is stored before it is filled, so if the framework lookup below throws,
			// the empty registry stays cached and later calls return it without reading again.
			if ( m_artifactCategoryRegistry == null )
			{
				m_artifactCategoryRegistry = new ArtifactCategoryRegistry();
				ICollection configs  = Parent.ExtensibilityFramework.AddInsRegistry.GetConfigurationElementsFor(ExtensionsConsts.ARTIFACT_CATEGORY);
				// A null collection leaves the registry empty rather than failing.
				if (configs!=null)
				{
					foreach (IConfigurationElement c in configs)
					{
						try
						{
							XmlNode node = c.XML;
							XmlAttributeCollection attrs = node.Attributes; 
							// Containment defaults to 1 when the containtment attribute is missing
							// or is not an integer: containtment="3" gives 3, while
							// containtment="abc" is logged at INFO and keeps 1.
							int intValue = 1;
							XmlNode containment = attrs.GetNamedItem("containtment");
							if (containment != null)
							{
								try
								{
									intValue = System.Convert.ToInt32(containment.Value);
								}
								catch (System.Exception ex)
								{
									if(logger.isLoggable(Level.INFO))
									{
										logger.info(CLASS_NAME, "GetArtifactCategoryRegistry","can not recognize containment value "+
											containment.Value.ToString()+ex.ToString());
									}
								}
							}
							// GetNamedItem returns null for an absent attribute, so a missing id,
							// description, importWizard or icon throws here and the outer catch
							// skips the whole element.
							ArtifactCategory ac = new ArtifactCategory
								  (attrs.GetNamedItem("id").Value,
								  attrs.GetNamedItem(ExtensionAttributes.EXT_DESCRIPTION).Value,
								  attrs.GetNamedItem("importWizard").Value,
								  attrs.GetNamedItem("icon").Value,
								  intValue,
								  c);
							XmlNode defaultItem = attrs.GetNamedItem("default");
							bool isDefault = false;
							if (defaultItem != null)
							{
								// The comparison ignores case: "yes" or "YES" marks the default,
								// while "true", any other value or no attribute leaves it false.
								isDefault = String.Compare(defaultItem.Value,"yes", true)==0;
							}
							ac.Default = isDefault;
							if(isDefault)
							{
                                // SetDefaultCategory runs once for each element marked default,
                                // before that category is added to the registry.
                                m_artifactCategoryRegistry.SetDefaultCategory(ac);
							}
							XmlNode finishAfterTypeSelection = attrs.GetNamedItem("finishAfterTypeSelection");
							bool finish = false;
							if (finishAfterTypeSelection != null)
							{
								// Follows the same case-insensitive "yes" rule as default and is
								// false when the attribute is absent.
								finish = String.Compare(finishAfterTypeSelection.Value,"yes", true)==0;
							}
							ac.FinishAfterTypeSelection = finish;
							m_artifactCategoryRegistry.AddArtifactCategory(ac);
							if(logger.isLoggable(Level.INFO))
							{
								logger.info("Added artifact category <"+ac.ToString()+">");
							}
						}
						catch (System.Exception ex)
						{
							// Logged without first checking isLoggable, unlike the other log calls
							// here.
							logger.severe(CLASS_NAME, "GetArtifactCategoryRegistry","Can not read next ConfigurationElement. "+ex.ToString());
						}
					}
				}
			}

			if (logger.isLoggable(Level.FINER))
			{
				// The registry object itself is passed, so its ToString output appears in FINER
				// traces.
				logger.exiting(CLASS_NAME, "GetArtifactCategoryRegistry", m_artifactCategoryRegistry);
			}
			return m_artifactCategoryRegistry;
		} 

		/// <summary>
		/// Gets protocol handler registry.
		/// </summary>
		public ProtocolHandlerRegistry GetProtocolHandlerRegistry()
		{
            if (logger.isLoggable(Level.FINER))
			{
				logger.entering(CLASS_NAME,"GetProtocolHandlerRegistry");
			}
			if ( m_protocolHandlerRegistry == null )
			{
				m_protocolHandlerRegistry = new ProtocolHandlerRegistry();

                ICollection configs = Parent.ExtensibilityFramework.AddInsRegistry.GetConfigurationElementsFor(ExtensionsConsts.PROTOCOL_HANDLER);
				// As with categories, a null collection leaves this registry empty.
				if (configs!=null)
				{
					foreach (IConfigurationElement c in configs)
					{
						try
						{
							XmlNode node = c.XML;
							XmlAttributeCollection attrs = node.Attributes; 

							// The constructor takes class first, then protocol, then description;
							// all three are required, and if any is absent the element is skipped.
							ProtocolHandler ph = new ProtocolHandler
								(attrs.GetNamedItem("class").Value,
								attrs.GetNamedItem("protocol").Value,
								attrs.GetNamedItem("description").Value,
								c);

							m_protocolHandlerRegistry.AddProtocolHandler(ph);
							if(logger.isLoggable(Level.INFO))
							{
								logger.info("Added protocol handler<"+ph.ToString()+">");
							}
						}
						catch (System.Exception ex)
						{
							logger.severe(CLASS_NAME, "GetProtocolHandlerRegistry","Can not read next ConfigurationElement. "+ex.ToString());
						}
					}
				}

			}

			if (logger.isLoggable(Level.FINER))
			{
				logger.exiting(CLASS_NAME, "GetProtocolHandlerRegistry", m_protocolHandlerRegistry);
			}
			return m_protocolHandlerRegistry;
		} 

		/// <summary>
		/// Gets capture wizard artifact registry. 
		/// </summary>
		public CaptureWizardArtifactRegistry GetCaptureWizardArtifactRegistry()
		{
            if (logger.isLoggable(Level.FINER))
			{
				logger.entering(CLASS_NAME,"GetCaptureWizardArtifactRegistry");
			}
			if ( m_captureWizardArtifactRegistry == null )
			{
				m_captureWizardArtifactRegistry = new CaptureWizardArtifactRegistry();

				
				ICollection configs = Parent.ExtensibilityFramework.AddInsRegistry.GetConfigurationElementsFor(ExtensionsConsts.CAPTURE_WIZARD_ARTIFACT);
				if (configs != null)
				{
					foreach (IConfigurationElement c in configs)
					{
						try
						{
							XmlNode node = c.XML;
							XmlAttributeCollection attrs = node.Attributes; 
							// Priority falls back to int.MaxValue: a missing attribute, a
							// non-numeric value or one outside the int range all end in the empty
							// catch, so priority="10" gives 10 and no attribute gives 2147483647.
							int intValue = int.MaxValue;
							try
							{
								String priority = attrs.GetNamedItem("priority").Value;
								intValue = System.Convert.ToInt32(priority);
							}
							catch{}

							// Unlike priority, class and id are required; a missing one throws and
							// the element is skipped.
							String cl = attrs.GetNamedItem("class").Value;
							String id = attrs.GetNamedItem("id").Value;
							CaptureWizardArtifact cwa = new CaptureWizardArtifact(cl,id, intValue, c);

							m_captureWizardArtifactRegistry.AddCaptureWizardArtifact(cwa);
						}
						catch (System.Exception ex)
						{
							logger.severe(CLASS_NAME, "GetCaptureWizardArtifactRegistry","Can not read next ConfigurationElement. "+ex.ToString());
						}
					}
				}

			} 

			if (logger.isLoggable(Level.FINER))
			{
				logger.exiting(CLASS_NAME, "GetCaptureWizardArtifactRegistry", m_captureWizardArtifactRegistry);
			}
			return m_captureWizardArtifactRegistry;
		} 

		/// <summary>
		/// Gets artifact editor drop extension registry. 
		/// </summary>
		public ArtifactEditorDropExtensionRegistry GetArtifactEditorDropExtensionRegistry()
		{
            if (logger.isLoggable(Level.FINER))
			{
				logger.entering(CLASS_NAME,"GetArtifactEditorDropExtensionRegistry");
			}
			if ( m_artifactEditorDropExtensionRegistry == null )
			{
				m_artifactEditorDropExtensionRegistry = new ArtifactEditorDropExtensionRegistry();

                ICollection configs = Parent.ExtensibilityFramework.AddInsRegistry.GetConfigurationElementsFor(ExtensionsConsts.ARTIFACT_EDITOR_DROP_EXTENSION);
				if (configs!=null)
				{
					foreach (IConfigurationElement c in configs)
					{
						try
						{
							XmlNode node = c.XML;
							XmlAttributeCollection attrs = node.Attributes;
							java.util.ArrayList supportedFormats = new java.util.ArrayList();
							XmlNodeList formats = node.SelectNodes("supportedFormat");
							// The exclusive attribute is required; only a case-insensitive "true"
							// sets it, so "True" is exclusive and "yes" is not.
							String exclusive = attrs.GetNamedItem("exclusive").Value;
							bool isExclusive = false;
							if (String.Compare(exclusive,"true", true)==0)	isExclusive=true;
							// Each supportedFormat child adds its inner text in document order; an
							// element with no such children gets an empty list.
							foreach (XmlNode format in formats)
							{
								supportedFormats.add(format.InnerText);
							}
							ArtifactEditorDropExtension aede = new ArtifactEditorDropExtension(
								attrs.GetNamedItem("id").Value,
								attrs.GetNamedItem("class").Value,
								isExclusive,
								supportedFormats,
                                c);

							m_artifactEditorDropExtensionRegistry.AddArtifactEditorDropExtension(aede);
							if(logger.isLoggable(Level.INFO))
							{
								logger.info("Added artifact Editor drop extension<"+aede.ToString()+">");
							}
						}
						catch (System.Exception ex)
						{
							logger.severe(CLASS_NAME, "GetArtifactEditorDropExtensionRegistry","Can not read next ConfigurationElement. "+ex.ToString());
						}
					}
				}
			}

			if (logger.isLoggable(Level.FINER))
			{
				logger.exiting(CLASS_NAME, "GetArtifactEditorDropExtensionRegistry", m_artifactEditorDropExtensionRegistry);
			}
			return m_artifactEditorDropExtensionRegistry;
		} 

		/// <summary>
		/// Returns capture wizard Contributor registry.
		/// </summary>
		public CaptureWizardContributorRegistry GetCaptureWizardContributorRegistry()
		{
            if (logger.isLoggable(Level.FINER))
			{
				logger.entering(CLASS_NAME,"GetCaptureWizardContributorRegistry");
			}
			if ( m_captureWizardContributorRegistry == null )
			{
				m_captureWizardContributorRegistry = new CaptureWizardContributorRegistry();

                ICollection configs = Parent.ExtensibilityFramework.AddInsRegistry.GetConfigurationElementsFor(ExtensionsConsts.CAPTURE_WIZARD_CONTRIBUTOR);
				if (configs!=null)
				{
					foreach (IConfigurationElement c in configs)
					{
						try
						{
							// The contributor constructor does its own parsing: it collects
							// resourceToCapture children and reads the class attribute, throwing
							// when class is absent, which lands in the catch below.
							CaptureWizardContributor att = new CaptureWizardContributor(c);
							m_captureWizardContributorRegistry.AddContributor(att);
							if(logger.isLoggable(Level.INFO))
							{
								logger.info("Added capture wizard Contributor extension<"+att.ToString()+">");
							}
						}
						catch (System.Exception ex)
						{
							logger.severe(CLASS_NAME, "GetCaptureWizardContributorRegistry","Can not read next capture wizard Contributor. "+ex.ToString());
						}
					}
				}
			}

			if (logger.isLoggable(Level.FINER))
			{
				logger.exiting(CLASS_NAME, "GetCaptureWizardContributorRegistry", m_captureWizardContributorRegistry);
			}
			return m_captureWizardContributorRegistry;
		} 

		#endregion
	}
}
