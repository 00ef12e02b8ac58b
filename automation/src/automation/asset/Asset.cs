using System ;

namespace com.selrorex.automation.asset
{
	public partial class Asset
	{
		[com.ms.vjsharp.cor.JavaFlags(24)]
		public static System.String COPYRIGHT;

		[com.ms.vjsharp.cor.JavaFlags(26)]
		private static System.String thisClassName;

		/// <summary>
		/// Shared by every instance and by the static helpers; it is created lazily in each
		/// constructor, so it is non-null by the time any instance method or helper runs.
		/// </summary>
		private static com.selrorex.common.logging.Logger logger;

		/// <summary>
		/// Path separator taken from the Java system property; it joins the templates directory and
		/// fixed file names, e.g. "/tmpl" + "/" + "asset.xsd" gives "/tmpl/asset.xsd".
		/// </summary>
		private static System.String fs = java.lang.System.getProperty("file.separator");

		/// <summary>
		/// Library ID copied from the Connection and passed to the schema manager for every
		/// template lookup; the file-based and metadata-based constructors leave it null after
		/// InitBlock, and setTemplate(String, Connection) passes it as it stands.
		/// </summary>
		private System.String iv_libraryId;

		/// <summary>
		/// Connection properties kept so the schema manager and the ID generator can be obtained
		/// from them; set only by the Connection-based constructors.
		/// </summary>
		private java.util.Properties iv_properties;

		/// <summary>
		/// The backing document; every getter, setter, add method and serialization call reads or
		/// writes through it, and every constructor sets it.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(0)]
		public com.selrorex.common.metadata.asset.AssetMetadata iv_assetMetadata;

		/// <summary>
		/// iv_name, iv_version, iv_id, iv_date, iv_desc and iv_tmpl are cached copies of metadata
		/// values; null means the matching getter reads the metadata on its next call and stores
		/// the result.
		/// </summary>
		private System.String iv_name;

		private System.String iv_version;

		private System.String iv_id;

		private System.String iv_date;

		private System.String iv_desc;

		/// <summary>
		/// Name of the asset profile (constraint template) as reported by the metadata.
		/// </summary>
		private System.String iv_tmpl;

		/// <summary>
		/// Composite template resolved by a constructor or setTemplate; a null result from
		/// resolution is turned into an AutomationException naming the requested template.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(4)]
		public com.selrorex.common.metadata.asset.CompositeConstraintTemplate iv_constraint_tmpl;

		[com.ms.vjsharp.cor.JavaFlags(0)]
		public com.selrorex.common.metadata.asset.Artifact metadataArtifact;

		private System.Int32 iv_status;

		[com.ms.vjsharp.cor.JavaFlags(26)]
		private static System.String ASSET_ID;

		[com.ms.vjsharp.cor.JavaFlags(26)]
		private static System.String ASSET_NAME;

		[com.ms.vjsharp.cor.JavaFlags(26)]
		private static System.String ASSET_VERSION;

		[com.ms.vjsharp.cor.JavaFlags(26)]
		private static System.String ASSET_DATE;

		[com.ms.vjsharp.cor.JavaFlags(26)]
		private static System.String ASSET_DESCRIPTION;

		[com.ms.vjsharp.cor.JavaFlags(26)]
		private static System.String ASSET_PROFILE;

		[com.ms.vjsharp.cor.JavaFlags(28)]
		public static System.String TEMPLATE_FILE_EXTENSION;

		/// <summary>
		/// Overwritten on every getSchemaManager call, so it holds the manager fetched by the most
		/// recent call from any instance.
		/// </summary>
		private static com.selrorex.external.assetsource.IAssetSchemaManager cv_assetSchemaManager;

		/// <summary>
		/// Creates or truncates the target file, writes the full XML through write and closes the
		/// writer; the FileWriter uses the platform default character encoding.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/io/IOException;")]
		public virtual void  saveXML(System.String targetFileName)
		{
			System.String methodName = "saveXML(String)";
			if (logger.isLoggable(com.selrorex.common.logging.Level.FINER))
			{
				logger.entering("com.selrorex.automation.asset.Asset", methodName);
			}
			java.io.File file = new java.io.File(targetFileName);
			java.io.Writer writer = new java.io.FileWriter(file);
			write(writer);
			// Closing flushes the writer's buffered characters; without it the file could be left
			// shorter than the XML.
			writer.close();
			if (logger.isLoggable(com.selrorex.common.logging.Level.FINER))
			{
				logger.exiting("com.selrorex.automation.asset.Asset", methodName);
			}
		}

		/// <summary>
		/// Builds a new asset against a connection with acceptDefaults false: resolves the
		/// template, creates fresh metadata, asks the ID generator for an ID, stamps today's GMT
		/// date and prunes.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("2;java/io/IOException;com/selrorex/automation/AutomationException;")]
		public Asset(System.String name, System.String version, System.String constraintTemplateName, com.selrorex.automation.Connection assetsourceConnection)
		{
			// Clears every instance field first so the lazy getters called below see null and read
			// from the new metadata.
			InitBlock();
			System.String methodName = "Asset( String, String, String, Connection )";
			if (logger == null)
			{
				logger = com.selrorex.common.logging.Logger.getLogger("com.selrorex.automation.asset.Asset");
			}
			if (logger.isLoggable(com.selrorex.common.logging.Level.FINER))
			{
				logger.entering("com.selrorex.automation.asset.Asset", methodName);
			}
			try
			{
				// Properties and library ID must be captured before the lookups below, since
				// getSchemaManager and the ID generator are built from iv_properties and the
				// lookups take iv_libraryId.
				this.iv_properties = assetsourceConnection.getAsProperties();
				this.iv_libraryId = assetsourceConnection.getLibraryId();
				this.iv_connection = assetsourceConnection;
				// A null or whitespace-only name selects the library's definition template; e.g. "
				// " trims to "" and takes this branch, while "web" asks for the constraint
				// template called web.
				if (constraintTemplateName == null || constraintTemplateName.Trim().Equals(""))
				{
					this.iv_constraint_tmpl = getSchemaManager(this.iv_properties).getCompositeDefinitionTemplate(this.iv_libraryId);
				}
				else
				{
					this.iv_constraint_tmpl = getSchemaManager(this.iv_properties).getCompositeConstraintTemplate(this.iv_libraryId, constraintTemplateName);
				}
				// A null template from the schema manager aborts construction; a null requested
				// name shows up in the message as the text null.
				if (this.iv_constraint_tmpl == null)
				{
					throw new com.selrorex.automation.AutomationException(methodName, new java.lang.StringBuffer().append("CompositeConstraintTemplate <").append(constraintTemplateName).append("> not found.").ToString());
				}
				// Name and version are trimmed before use; a null name or version fails here with
				// a null reference error before any metadata exists.
				this.iv_assetMetadata = getNewMetadata(name.Trim(), version.Trim(), this.iv_constraint_tmpl, false);
				// getName and getVersion read the new metadata here because the cache fields are
				// still null, and they cache what they read; the generator gets the two joined
				// with no separator, e.g. "Parser" + "1.0" gives "Parser1.0".
				setId(com.selrorex.external.assetsource.IDGeneratorClientAccess.getIDGenerator(this.iv_properties).generateId(new java.lang.StringBuffer().append(getName()).append(getVersion()).ToString()));
				this.iv_id = this.iv_assetMetadata.getAssetId();
				this.iv_name = this.iv_assetMetadata.getAssetName();
				this.iv_version = this.iv_assetMetadata.getAssetVersion();
				// The date is formatted as yyyy-MM-dd in GMT, so near midnight the stamped day can
				// differ from the local calendar day.
				java.util.Date now = new java.util.Date();
				java.text.DateFormat dateFormat = new java.text.SimpleDateFormat("yyyy-MM-dd");
				dateFormat.setTimeZone(java.util.TimeZone.getTimeZone("GMT"));
				System.String dateString = dateFormat.format(now);
				this.iv_assetMetadata.setAssetDate(dateString);
				this.iv_assetMetadata.prune();
			}
			catch (com.selrorex.common.metadata.MetadataSchemaConflictException metadataSchemaConflictException)
			{
				throw new com.selrorex.automation.AutomationException(methodName, metadataSchemaConflictException);
			}
			catch (com.selrorex.common.metadata.MetadataValueNotAllowedException metadataValueNotAllowedException)
			{
				throw new com.selrorex.automation.AutomationException(methodName, metadataValueNotAllowedException);
			}
			if (logger.isLoggable(com.selrorex.common.logging.Level.FINER))
			{
				logger.exiting("com.selrorex.automation.asset.Asset", methodName);
			}
		}

		/// <summary>
		/// Same sequence as the four-argument Connection constructor except that acceptDefaults is
		/// forwarded to getNewMetadata instead of false.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("2;java/io/IOException;com/selrorex/automation/AutomationException;")]
		public Asset(System.String name, System.String version, System.String constraintTemplateName, com.selrorex.automation.Connection assetsourceConnection, System.Boolean acceptDefaults)
		{
			InitBlock();
			System.String methodName = "Asset( String, String, String, Connection, acceptDefaults )";
			if (logger == null)
			{
				logger = com.selrorex.common.logging.Logger.getLogger("com.selrorex.automation.asset.Asset");
			}
			if (logger.isLoggable(com.selrorex.common.logging.Level.FINER))
			{
				logger.entering("com.selrorex.automation.asset.Asset", methodName);
			}
			try
			{
				this.iv_properties = assetsourceConnection.getAsProperties();
				this.iv_libraryId = assetsourceConnection.getLibraryId();
				this.iv_connection = assetsourceConnection;
				if (constraintTemplateName == null || constraintTemplateName.Trim().Equals(""))
				{
					this.iv_constraint_tmpl = getSchemaManager(this.iv_properties).getCompositeDefinitionTemplate(this.iv_libraryId);
				}
				else
				{
					this.iv_constraint_tmpl = getSchemaManager(this.iv_properties).getCompositeConstraintTemplate(this.iv_libraryId, constraintTemplateName);
				}
				if (this.iv_constraint_tmpl == null)
				{
					throw new com.selrorex.automation.AutomationException(methodName, new java.lang.StringBuffer().append("CompositeConstraintTemplate <").append(constraintTemplateName).append("> not found.").ToString());
				}
				this.iv_assetMetadata = getNewMetadata(name.Trim(), version.Trim(), this.iv_constraint_tmpl, acceptDefaults);
				setId(com.selrorex.external.assetsource.IDGeneratorClientAccess.getIDGenerator(this.iv_properties).generateId(new java.lang.StringBuffer().append(getName()).append(getVersion()).ToString()));
				this.iv_id = this.iv_assetMetadata.getAssetId();
				this.iv_name = this.iv_assetMetadata.getAssetName();
				this.iv_version = this.iv_assetMetadata.getAssetVersion();
				java.util.Date now = new java.util.Date();
				java.text.DateFormat dateFormat = new java.text.SimpleDateFormat("yyyy-MM-dd");
				dateFormat.setTimeZone(java.util.TimeZone.getTimeZone("GMT"));
				System.String dateString = dateFormat.format(now);
				this.iv_assetMetadata.setAssetDate(dateString);
				this.iv_assetMetadata.prune();
			}
			catch (com.selrorex.common.metadata.MetadataSchemaConflictException metadataSchemaConflictException)
			{
				throw new com.selrorex.automation.AutomationException(methodName, metadataSchemaConflictException);
			}
			catch (com.selrorex.common.metadata.MetadataValueNotAllowedException metadataValueNotAllowedException)
			{
				throw new com.selrorex.automation.AutomationException(methodName, metadataValueNotAllowedException);
			}
			if (logger.isLoggable(com.selrorex.common.logging.Level.FINER))
			{
				logger.exiting("com.selrorex.automation.asset.Asset", methodName);
			}
		}

		/// <summary>
		/// Loads an existing asset document from a reader: the schema comes from the connection's
		/// schema manager, the document is parsed against it, and the profile name found in the
		/// document picks the template that is then bound to the metadata.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("3;com/selrorex/automation/AutomationException;java/io/IOException;java/io/FileNotFoundException;")]
		public Asset(java.io.Reader theAssetReader, com.selrorex.automation.Connection assetsourceConnection)
		{
			InitBlock();
			System.String methodName = "Asset( Reader, Connection )";
			if (logger == null)
			{
				logger = com.selrorex.common.logging.Logger.getLogger("com.selrorex.automation.asset.Asset");
			}
			if (logger.isLoggable(com.selrorex.common.logging.Level.FINER))
			{
				logger.entering("com.selrorex.automation.asset.Asset", methodName);
			}
			try
			{
				this.iv_properties = assetsourceConnection.getAsProperties();
				// The document has to be parsed before template resolution because the template
				// name comes from inside it.
				com.selrorex.common.metadata.asset.AssetSchema schema = getSchemaManager(this.iv_properties).getAssetSchema();
				this.iv_assetMetadata = getExistingMetadata(theAssetReader, schema);
				// Stored before resolution so the not-found message below can name the profile the
				// document asked for.
				this.iv_tmpl = this.iv_assetMetadata.getAssetProfileName();
				this.iv_libraryId = assetsourceConnection.getLibraryId();
				this.iv_connection = assetsourceConnection;
				if (this.iv_tmpl == null || this.iv_tmpl.Trim().Equals(""))
				{
					this.iv_constraint_tmpl = getSchemaManager(this.iv_properties).getCompositeDefinitionTemplate(this.iv_libraryId);
				}
				else
				{
					this.iv_constraint_tmpl = getSchemaManager(this.iv_properties).getCompositeConstraintTemplate(this.iv_libraryId, this.iv_tmpl);
				}
				if (this.iv_constraint_tmpl == null)
				{
					throw new com.selrorex.automation.AutomationException(methodName, new java.lang.StringBuffer().append("CompositeConstraintTemplate <").append(this.iv_tmpl).append("> not found.").ToString());
				}
				// Binding the resolved template may raise MetadataSchemaConflictException, which
				// the catch below wraps in AutomationException.
				this.iv_assetMetadata.setTemplate(this.iv_constraint_tmpl);
				this.iv_id = this.iv_assetMetadata.getAssetId();
				// An ID is generated only when the document has none or an empty one; an existing
				// ID is kept as is.
				if (this.iv_id == null || this.iv_id.Equals(""))
				{
					// At this point getName and getVersion return the untrimmed document values,
					// e.g. " Parser " and "1.0" give " Parser 1.0" to the generator; trimming
					// happens only below.
					setId(com.selrorex.external.assetsource.IDGeneratorClientAccess.getIDGenerator(this.iv_properties).generateId(new java.lang.StringBuffer().append(getName()).append(getVersion()).ToString()));
					this.iv_id = this.iv_assetMetadata.getAssetId();
				}
				// Name and version go through the setters, so a blank value in the document raises
				// InvalidValueException, and a missing one fails with a null reference error on
				// Trim.
				setName(this.iv_assetMetadata.getAssetName().Trim());
				setVersion(this.iv_assetMetadata.getAssetVersion().Trim());
			}
			catch (com.selrorex.common.metadata.MetadataSchemaConflictException metadataSchemaConflictException)
			{
				throw new com.selrorex.automation.AutomationException(methodName, metadataSchemaConflictException);
			}
			if (logger.isLoggable(com.selrorex.common.logging.Level.FINER))
			{
				logger.exiting("com.selrorex.automation.asset.Asset", methodName);
			}
		}

		/// <summary>
		/// Builds a new asset without a connection, reading asset.xsd and assetdef.xml from
		/// templatesDir; a missing file raises FileNotFoundException from the FileReader, and no ID
		/// generator is called and no asset date is set on this route.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("3;java/io/FileNotFoundException;java/io/IOException;com/selrorex/automation/AutomationException;")]
		public Asset(System.String name, System.String version, System.String constraintTemplateName, java.io.File templatesDir)
		{
			InitBlock();
			System.String methodName = "Asset( String, String, String, File )";
			if (logger == null)
			{
				logger = com.selrorex.common.logging.Logger.getLogger("com.selrorex.automation.asset.Asset");
			}
			if (logger.isLoggable(com.selrorex.common.logging.Level.FINER))
			{
				logger.entering("com.selrorex.automation.asset.Asset", methodName);
			}
			java.io.File assetSchemaFile = new java.io.File(new java.lang.StringBuffer().append(templatesDir).append(fs).append("asset.xsd").ToString());
			// The schema is read outside the try block, so its metadata exceptions would not be
			// wrapped by the catches below.
			com.selrorex.common.metadata.asset.AssetSchema schema = new com.selrorex.common.metadata.asset.AssetSchema(new java.io.FileReader(assetSchemaFile));
			java.io.File defnTemplateFile = new java.io.File(new java.lang.StringBuffer().append(templatesDir).append(fs).append("assetdef.xml").ToString());
			try
			{
				com.selrorex.common.metadata.asset.AssetDefinitionTemplate defnTemplate = new com.selrorex.common.metadata.asset.AssetDefinitionTemplate(new java.io.FileReader(defnTemplateFile));
				// Blank name: the composite is built from the schema and definition template
				// alone, with an empty list of constraint templates.
				if (constraintTemplateName == null || constraintTemplateName.Trim().Equals(""))
				{
					this.iv_constraint_tmpl = new com.selrorex.common.metadata.asset.CompositeConstraintTemplate(schema, defnTemplate, new java.util.ArrayList());
				}
				else
				{
					com.selrorex.common.fileio.FileUtils fileUtils = com.selrorex.common.fileio.FileUtils.createFileUtils();
					// Candidate templates are the directory's .xml files other than assetdef.xml;
					// the helper returns null when none of them yields an individual template.
					java.io.File[] templateSet = fileUtils.listFiles(templatesDir, new NewAssetTemplateFilter(this));
					this.iv_constraint_tmpl = getCompositeConstraintTemplate(constraintTemplateName, schema, defnTemplate, templateSet);
				}
				if (this.iv_constraint_tmpl == null)
				{
					throw new com.selrorex.automation.AutomationException(methodName, new java.lang.StringBuffer().append("CompositeConstraintTemplate <").append(constraintTemplateName).append("> not found.").ToString());
				}
				this.iv_assetMetadata = getNewMetadata(name.Trim(), version.Trim(), this.iv_constraint_tmpl, false);
				// iv_id takes whatever getNewMetadata put into the metadata, since this route does
				// not call setId.
				this.iv_id = this.iv_assetMetadata.getAssetId();
				this.iv_name = this.iv_assetMetadata.getAssetName();
				this.iv_version = this.iv_assetMetadata.getAssetVersion();
				this.iv_tmpl = this.iv_assetMetadata.getAssetProfileName();
			}
			catch (com.selrorex.common.metadata.MetadataSchemaConflictException metadataSchemaConflictException)
			{
				throw new com.selrorex.automation.AutomationException(methodName, metadataSchemaConflictException);
			}
			catch (com.selrorex.common.metadata.MetadataValueNotAllowedException metadataValueNotAllowedException)
			{
				throw new com.selrorex.automation.AutomationException(methodName, metadataValueNotAllowedException);
			}
			if (logger.isLoggable(com.selrorex.common.logging.Level.FINER))
			{
				logger.exiting("com.selrorex.automation.asset.Asset", methodName);
			}
		}

		/// <summary>
		/// Same sequence as the four-argument directory constructor, but files are listed with
		/// NewAssetWithDefaultsTemplateFilter and acceptDefaults is forwarded to getNewMetadata.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("3;java/io/FileNotFoundException;java/io/IOException;com/selrorex/automation/AutomationException;")]
		public Asset(System.String name, System.String version, System.String constraintTemplateName, java.io.File templatesDir, System.Boolean acceptDefaults)
		{
			InitBlock();
			System.String methodName = "Asset( String, String, String, File )";
			if (logger == null)
			{
				logger = com.selrorex.common.logging.Logger.getLogger("com.selrorex.automation.asset.Asset");
			}
			if (logger.isLoggable(com.selrorex.common.logging.Level.FINER))
			{
				logger.entering("com.selrorex.automation.asset.Asset", methodName);
			}
			java.io.File assetSchemaFile = new java.io.File(new java.lang.StringBuffer().append(templatesDir).append(fs).append("asset.xsd").ToString());
			com.selrorex.common.metadata.asset.AssetSchema schema = new com.selrorex.common.metadata.asset.AssetSchema(new java.io.FileReader(assetSchemaFile));
			java.io.File defnTemplateFile = new java.io.File(new java.lang.StringBuffer().append(templatesDir).append(fs).append("assetdef.xml").ToString());
			try
			{
				com.selrorex.common.metadata.asset.AssetDefinitionTemplate defnTemplate = new com.selrorex.common.metadata.asset.AssetDefinitionTemplate(new java.io.FileReader(defnTemplateFile));
				if (constraintTemplateName == null || constraintTemplateName.Trim().Equals(""))
				{
					this.iv_constraint_tmpl = new com.selrorex.common.metadata.asset.CompositeConstraintTemplate(schema, defnTemplate, new java.util.ArrayList());
				}
				else
				{
					com.selrorex.common.fileio.FileUtils fileUtils = com.selrorex.common.fileio.FileUtils.createFileUtils();
					java.io.File[] templateSet = fileUtils.listFiles(templatesDir, new NewAssetWithDefaultsTemplateFilter(this));
					this.iv_constraint_tmpl = getCompositeConstraintTemplate(constraintTemplateName, schema, defnTemplate, templateSet);
				}
				if (this.iv_constraint_tmpl == null)
				{
					throw new com.selrorex.automation.AutomationException(methodName, new java.lang.StringBuffer().append("CompositeConstraintTemplate <").append(constraintTemplateName).append("> not found.").ToString());
				}
				this.iv_assetMetadata = getNewMetadata(name.Trim(), version.Trim(), this.iv_constraint_tmpl, acceptDefaults);
				this.iv_id = this.iv_assetMetadata.getAssetId();
				this.iv_name = this.iv_assetMetadata.getAssetName();
				this.iv_version = this.iv_assetMetadata.getAssetVersion();
				this.iv_tmpl = this.iv_assetMetadata.getAssetProfileName();
			}
			catch (com.selrorex.common.metadata.MetadataSchemaConflictException metadataSchemaConflictException)
			{
				throw new com.selrorex.automation.AutomationException(methodName, metadataSchemaConflictException);
			}
			catch (com.selrorex.common.metadata.MetadataValueNotAllowedException metadataValueNotAllowedException)
			{
				throw new com.selrorex.automation.AutomationException(methodName, metadataValueNotAllowedException);
			}
			if (logger.isLoggable(com.selrorex.common.logging.Level.FINER))
			{
				logger.exiting("com.selrorex.automation.asset.Asset", methodName);
			}
		}

		/// <summary>
		/// Loads an existing asset document using schema and templates read from templatesDir; all
		/// steps, including opening the files, sit inside the try so the schema-conflict catch
		/// covers them.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("3;com/selrorex/automation/AutomationException;java/io/IOException;java/io/FileNotFoundException;")]
		public Asset(java.io.Reader theAssetReader, java.io.File templatesDir)
		{
			InitBlock();
			System.String methodName = "Asset( Reader, File )";
			if (logger == null)
			{
				logger = com.selrorex.common.logging.Logger.getLogger("com.selrorex.automation.asset.Asset");
			}
			if (logger.isLoggable(com.selrorex.common.logging.Level.FINER))
			{
				logger.entering("com.selrorex.automation.asset.Asset", methodName);
			}
			try
			{
				java.io.File assetSchemaFile = new java.io.File(new java.lang.StringBuffer().append(templatesDir).append(fs).append("asset.xsd").ToString());
				com.selrorex.common.metadata.asset.AssetSchema schema = new com.selrorex.common.metadata.asset.AssetSchema(new java.io.FileReader(assetSchemaFile));
				java.io.File defnTemplateFile = new java.io.File(new java.lang.StringBuffer().append(templatesDir).append(fs).append("assetdef.xml").ToString());
				com.selrorex.common.metadata.asset.AssetDefinitionTemplate defnTemplate = new com.selrorex.common.metadata.asset.AssetDefinitionTemplate(new java.io.FileReader(defnTemplateFile));
				this.iv_assetMetadata = getExistingMetadata(theAssetReader, schema);
				// The profile name recorded in the document decides the template; blank or null
				// falls back to the definition template with no constraint templates.
				System.String tmplName = this.iv_assetMetadata.getAssetProfileName();
				if (tmplName == null || tmplName.Trim().Equals(""))
				{
					this.iv_constraint_tmpl = new com.selrorex.common.metadata.asset.CompositeConstraintTemplate(schema, defnTemplate, new java.util.ArrayList());
				}
				else
				{
					com.selrorex.common.fileio.FileUtils fileUtils = com.selrorex.common.fileio.FileUtils.createFileUtils();
					java.io.File[] templateSet = fileUtils.listFiles(templatesDir, new ExistingAssetTemplateFilter(this));
					this.iv_constraint_tmpl = getCompositeConstraintTemplate(tmplName, schema, defnTemplate, templateSet);
				}
				if (this.iv_constraint_tmpl == null)
				{
					throw new com.selrorex.automation.AutomationException(methodName, new java.lang.StringBuffer().append("CompositeConstraintTemplate <").append(tmplName).append("> not found.").ToString());
				}
				// After binding, iv_tmpl is re-read from the metadata rather than copied from
				// tmplName.
				this.iv_assetMetadata.setTemplate(this.iv_constraint_tmpl);
				this.iv_tmpl = this.iv_assetMetadata.getAssetProfileName();
				// Unlike the Connection-based reader constructor, no ID is generated here, so
				// iv_id is whatever the document holds, possibly null or empty.
				this.iv_id = this.iv_assetMetadata.getAssetId();
				setName(this.iv_assetMetadata.getAssetName().Trim());
				setVersion(this.iv_assetMetadata.getAssetVersion().Trim());
			}
			catch (com.selrorex.common.metadata.MetadataSchemaConflictException metadataSchemaConflictException)
			{
				throw new com.selrorex.automation.AutomationException(methodName, metadataSchemaConflictException);
			}
			if (logger.isLoggable(com.selrorex.common.logging.Level.FINER))
			{
				logger.exiting("com.selrorex.automation.asset.Asset", methodName);
			}
		}

		/// <summary>
		/// Wraps metadata the caller already has; the object itself is stored, not a copy, so
		/// changes through either reference are seen by both, and no template, library ID or
		/// properties are set.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(4)]
		public Asset(com.selrorex.common.metadata.asset.AssetMetadata assetMetaData)
		{
			InitBlock();
			System.String methodName = "Asset( AssetMetadata )";
			if (logger == null)
			{
				logger = com.selrorex.common.logging.Logger.getLogger("com.selrorex.automation.asset.Asset");
			}
			if (logger.isLoggable(com.selrorex.common.logging.Level.FINER))
			{
				logger.entering("com.selrorex.automation.asset.Asset", methodName);
			}
			this.iv_assetMetadata = assetMetaData;
			// A null assetMetaData fails here with a null reference error on the first read.
			this.iv_id = this.iv_assetMetadata.getAssetId();
			this.iv_name = this.iv_assetMetadata.getAssetName();
			this.iv_version = this.iv_assetMetadata.getAssetVersion();
			this.iv_tmpl = this.iv_assetMetadata.getAssetProfileName();
			if (logger.isLoggable(com.selrorex.common.logging.Level.FINER))
			{
				logger.exiting("com.selrorex.automation.asset.Asset", methodName);
			}
		}

		/// <summary>
		/// Returns the live backing object; changes made through it do not refresh values already
		/// cached by the getters below.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(4)]
		public virtual com.selrorex.common.metadata.asset.AssetMetadata getAssetMetadata()
		{
			return this.iv_assetMetadata;
		}

		/// <summary>
		/// Lazy cache: the metadata is consulted only while iv_id is null, so a null ID in the
		/// metadata is re-read on every call.
		/// </summary>
		public virtual System.String getId()
		{
			if (this.iv_id == null)
			{
				this.iv_id = this.iv_assetMetadata.getAssetId();
			}
			return this.iv_id;
		}

		public virtual System.String getName()
		{
			if (this.iv_name == null)
			{
				this.iv_name = this.iv_assetMetadata.getAssetName();
			}
			return this.iv_name;
		}

		public virtual System.String getVersion()
		{
			if (this.iv_version == null)
			{
				this.iv_version = this.iv_assetMetadata.getAssetVersion();
			}
			return this.iv_version;
		}

		/// <summary>
		/// No constructor fills iv_date, so the first call reads the date the constructor wrote
		/// into the metadata.
		/// </summary>
		public virtual System.String getDate()
		{
			if (this.iv_date == null)
			{
				this.iv_date = this.iv_assetMetadata.getAssetDate();
			}
			return this.iv_date;
		}

		public virtual System.String getDescription()
		{
			if (this.iv_desc == null)
			{
				this.iv_desc = this.iv_assetMetadata.getAssetDescription();
			}
			return this.iv_desc;
		}

		public virtual System.String getTemplate()
		{
			if (this.iv_tmpl == null)
			{
				this.iv_tmpl = this.iv_assetMetadata.getAssetProfileName();
			}
			return this.iv_tmpl;
		}

		/// <summary>
		/// Linear scan over getAllArtifacts; returns the first artifact whose ID equals artId, or
		/// null when none does.
		/// </summary>
		public virtual Artifact getArtifact(System.String artId)
		{
			Artifact[] arts = getAllArtifacts();
			for (System.Int32 i = 0; i < arts.Length; i++)
			{
				if (arts[i].getId().Equals(artId))
				{
					return arts[i];
				}
			}
			return null;
		}

		/// <summary>
		/// The category is handed to the metadata as given, and each returned metadata artifact is
		/// wrapped in order, e.g. three metadata artifacts give a three-element array in the same
		/// sequence.
		/// </summary>
		public virtual Artifact[] getArtifacts(System.String artCategory)
		{
			java.util.ArrayList vecArtifacts = com.selrorex.common.CommonUtils.create().toArrayList(this.iv_assetMetadata.getArtifacts(artCategory));
			java.util.ArrayList targetVector = new java.util.ArrayList();
			java.util.Iterator elements = vecArtifacts.iterator();
			while (elements.hasNext())
			{
				targetVector.add(new Artifact((com.selrorex.common.metadata.asset.Artifact) elements.next()));
			}
			// The ArrayList is copied element by element into a typed array because toArray yields
			// an Object array.
			Artifact[] arrayOfArtifacts = new Artifact[targetVector.size()];
			System.Object[] vecarray = targetVector.toArray();
			for (System.Int32 index = 0; index < vecarray.Length; index++)
			{
				arrayOfArtifacts[index] = (Artifact) vecarray[index];
			}
			return arrayOfArtifacts;
		}

		/// <summary>
		/// Passes null as the category to getArtifacts.
		/// </summary>
		public virtual Artifact[] getAllArtifacts()
		{
			return getArtifacts(null);
		}

		/// <summary>
		/// Returns the first classifier under name whose value matches exactly (ordinal,
		/// case-sensitive); null when there is no match.
		/// </summary>
		public virtual Classifier getClassifier(System.String name, System.String value)
		{
			Classifier[] classifiersArray = getClassifiers(name);
			for (System.Int32 i = 0; i < classifiersArray.Length; i++)
			{
				if (classifiersArray[i].getValue().Equals(value))
				{
					return classifiersArray[i];
				}
			}
			return null;
		}

		/// <summary>
		/// A null vector from the metadata becomes an empty array, so callers get an array and not
		/// null.
		/// </summary>
		public virtual Classifier[] getClassifiers(System.String name)
		{
			java.util.Vector vecClassifiers = this.iv_assetMetadata.getClassifiers(name);
			if (vecClassifiers == null)
			{
				return new Classifier[0];
			}
			System.Int32 size = vecClassifiers.size();
			Classifier[] arrayOfClassifiers = new Classifier[size];
			for (System.Int32 index = 0; index < size; index++)
			{
				arrayOfClassifiers[index] = new Classifier((com.selrorex.common.metadata.asset.Classifier) vecClassifiers.elementAt(index));
			}
			return arrayOfClassifiers;
		}

		/// <summary>
		/// Same wrapping as getClassifiers, across every classifier in the metadata; null becomes
		/// an empty array.
		/// </summary>
		public virtual Classifier[] getAllClassifiers()
		{
			java.util.Vector vecClassifiers = this.iv_assetMetadata.getAllClassifiers();
			if (vecClassifiers == null)
			{
				return new Classifier[0];
			}
			System.Int32 size = vecClassifiers.size();
			Classifier[] arrayOfClassifiers = new Classifier[size];
			for (System.Int32 index = 0; index < size; index++)
			{
				arrayOfClassifiers[index] = new Classifier((com.selrorex.common.metadata.asset.Classifier) vecClassifiers.elementAt(index));
			}
			return arrayOfClassifiers;
		}

		/// <summary>
		/// Keeps related assets whose ID equals relatedAssetId; entries without an ID are skipped,
		/// and a null relatedAssetId matches nothing because Equals(null) is false.
		/// </summary>
		public virtual RelatedAsset[] getRelatedAssets(System.String relatedAssetId)
		{
			java.util.ArrayList vecRelatedAssets = com.selrorex.common.CommonUtils.create().toArrayList(this.iv_assetMetadata.getRelatedAssets());
			java.util.ArrayList targetVector = new java.util.ArrayList();
			java.util.Iterator elements = vecRelatedAssets.iterator();
			com.selrorex.common.metadata.asset.RelatedAsset relatedAsset = null;
			while (elements.hasNext())
			{
				relatedAsset = (com.selrorex.common.metadata.asset.RelatedAsset) elements.next();
				if (relatedAsset.getId() != null && relatedAsset.getId().Equals(relatedAssetId))
				{
					targetVector.add(new RelatedAsset(relatedAsset));
				}
			}
			RelatedAsset[] relatedAssetsArray = new RelatedAsset[targetVector.size()];
			for (System.Int32 i = 0; i < targetVector.size(); i++)
			{
				relatedAssetsArray[i] = (RelatedAsset) targetVector.get(i);
			}
			return relatedAssetsArray;
		}

		/// <summary>
		/// Both the related asset's version and its name must equal the arguments exactly for it to
		/// be included.
		/// </summary>
		public virtual RelatedAsset[] getRelatedAssets(System.String relatedAssetName, System.String relatedAssetVersion)
		{
			java.util.ArrayList vecRelatedAssets = com.selrorex.common.CommonUtils.create().toArrayList(this.iv_assetMetadata.getRelatedAssets());
			java.util.ArrayList targetVector = new java.util.ArrayList();
			java.util.Iterator elements = vecRelatedAssets.iterator();
			com.selrorex.common.metadata.asset.RelatedAsset relatedAsset = null;
			while (elements.hasNext())
			{
				relatedAsset = (com.selrorex.common.metadata.asset.RelatedAsset) elements.next();
				if (relatedAsset.getAssetVersion().Equals(relatedAssetVersion) && relatedAsset.getAssetName().Equals(relatedAssetName))
				{
					targetVector.add(new RelatedAsset(relatedAsset));
				}
			}
			RelatedAsset[] relatedAssetsArray = new RelatedAsset[targetVector.size()];
			for (System.Int32 i = 0; i < targetVector.size(); i++)
			{
				relatedAssetsArray[i] = (RelatedAsset) targetVector.get(i);
			}
			return relatedAssetsArray;
		}

		/// <summary>
		/// Wraps every related asset in the metadata in order; a null vector yields an empty array.
		/// </summary>
		public virtual RelatedAsset[] getAllRelatedAssets()
		{
			java.util.Vector vecRelatedAssets = this.iv_assetMetadata.getRelatedAssets();
			if (vecRelatedAssets == null)
			{
				return new RelatedAsset[0];
			}
			System.Int32 size = vecRelatedAssets.size();
			RelatedAsset[] arrayOfRelatedAssets = new RelatedAsset[size];
			for (System.Int32 index = 0; index < size; index++)
			{
				arrayOfRelatedAssets[index] = new RelatedAsset((com.selrorex.common.metadata.asset.RelatedAsset) vecRelatedAssets.elementAt(index));
			}
			return arrayOfRelatedAssets;
		}

		/// <summary>
		/// Rejects a null or blank name, writes it to the metadata and only then updates the cache,
		/// so on failure the cache keeps its old value; both failure kinds become
		/// InvalidValueException carrying the rejected value.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/selrorex/automation/asset/InvalidValueException;")]
		public virtual void  setName(System.String name)
		{
			System.String methodName = "setName";
			try
			{
				assertStringValue(name, "name");
				this.iv_assetMetadata.setAssetName(name);
				this.iv_name = name;
			}
			catch (com.selrorex.common.metadata.MetadataValueNotAllowedException metadataValueNotAllowedException)
			{
				throw new InvalidValueException(methodName, name, metadataValueNotAllowedException);
			}
			catch (com.selrorex.automation.AutomationException automationException)
			{
				throw new InvalidValueException(methodName, name, automationException);
			}
			// On success logs e.g. "[SETNAME]: setName(Parser)" at INFO.
			if (logger.isLoggable(com.selrorex.common.logging.Level.INFO))
			{
				logger.info(new java.lang.StringBuffer().append("[").append(methodName.ToUpper()).append("]: ").append(methodName).append("(").append(name).append(")").ToString());
			}
		}

		/// <summary>
		/// Same order and error wrapping as setName: blank check, metadata write, then cache
		/// update.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/selrorex/automation/asset/InvalidValueException;")]
		public virtual void  setVersion(System.String version)
		{
			System.String methodName = "setVersion";
			try
			{
				assertStringValue(version, "version");
				this.iv_assetMetadata.setAssetVersion(version);
				this.iv_version = version;
			}
			catch (com.selrorex.common.metadata.MetadataValueNotAllowedException metadataValueNotAllowedException)
			{
				throw new InvalidValueException(methodName, version, metadataValueNotAllowedException);
			}
			catch (com.selrorex.automation.AutomationException automationException)
			{
				throw new InvalidValueException(methodName, version, automationException);
			}
			if (logger.isLoggable(com.selrorex.common.logging.Level.INFO))
			{
				logger.info(new java.lang.StringBuffer().append("[").append(methodName.ToUpper()).append("]: ").append(methodName).append("(").append(version).append(")").ToString());
			}
		}

		/// <summary>
		/// Resolves a template through the schema manager for the connection's properties but looks
		/// it up under this asset's iv_libraryId, not the connection's library ID; a blank name
		/// selects the definition template.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/selrorex/automation/AutomationException;")]
		public virtual void  setTemplate(System.String constraintTemplateName, com.selrorex.automation.Connection connection)
		{
			System.String methodName = "setTemplate(String, Connection )";
			if (logger.isLoggable(com.selrorex.common.logging.Level.INFO))
			{
				logger.entering("com.selrorex.automation.asset.Asset", methodName);
			}
			if (constraintTemplateName == null || constraintTemplateName.Trim().Length == 0)
			{
				this.iv_constraint_tmpl = getSchemaManager(connection.getAsProperties()).getCompositeDefinitionTemplate(this.iv_libraryId);
			}
			else
			{
				this.iv_constraint_tmpl = getSchemaManager(connection.getAsProperties()).getCompositeConstraintTemplate(this.iv_libraryId, constraintTemplateName);
			}
			// The not-found check runs before the metadata is touched, so a missing template
			// leaves the metadata's binding unchanged.
			if (this.iv_constraint_tmpl == null)
			{
				throw new com.selrorex.automation.AutomationException(methodName, new java.lang.StringBuffer().append("CompositeConstraintTemplate <").append(constraintTemplateName).append("> not found.").ToString());
			}
			try
			{
				this.iv_assetMetadata.setTemplate(this.iv_constraint_tmpl);
			}
			catch (com.selrorex.common.metadata.MetadataSchemaConflictException metadataSchemaConflictException)
			{
				throw new com.selrorex.automation.AutomationException(methodName, metadataSchemaConflictException);
			}
			if (logger.isLoggable(com.selrorex.common.logging.Level.INFO))
			{
				logger.exiting("com.selrorex.automation.asset.Asset", methodName);
			}
		}

		/// <summary>
		/// Offline form of setTemplate: rereads asset.xsd and assetdef.xml from templatesDir and
		/// picks candidate templates with SetTemplateFilter, following the same branches as the
		/// directory constructors.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("2;java/io/IOException;com/selrorex/automation/AutomationException;")]
		public virtual void  setTemplate(System.String constraintTemplateName, java.io.File templatesDir)
		{
			System.String methodName = "setTemplate(String, File )";
			if (logger.isLoggable(com.selrorex.common.logging.Level.INFO))
			{
				logger.entering("com.selrorex.automation.asset.Asset", methodName);
			}
			java.io.File assetSchemaFile = new java.io.File(new java.lang.StringBuffer().append(templatesDir).append(fs).append("asset.xsd").ToString());
			com.selrorex.common.metadata.asset.AssetSchema schema = new com.selrorex.common.metadata.asset.AssetSchema(new java.io.FileReader(assetSchemaFile));
			java.io.File defnTemplateFile = new java.io.File(new java.lang.StringBuffer().append(templatesDir).append(fs).append("assetdef.xml").ToString());
			try
			{
				com.selrorex.common.metadata.asset.AssetDefinitionTemplate defnTemplate = new com.selrorex.common.metadata.asset.AssetDefinitionTemplate(new java.io.FileReader(defnTemplateFile));
				if (constraintTemplateName == null || constraintTemplateName.Trim().Length == 0)
				{
					this.iv_constraint_tmpl = new com.selrorex.common.metadata.asset.CompositeConstraintTemplate(schema, defnTemplate, new java.util.ArrayList());
				}
				else
				{
					com.selrorex.common.fileio.FileUtils fileUtils = com.selrorex.common.fileio.FileUtils.createFileUtils();
					java.io.File[] templateSet = fileUtils.listFiles(templatesDir, new SetTemplateFilter(this));
					this.iv_constraint_tmpl = getCompositeConstraintTemplate(constraintTemplateName, schema, defnTemplate, templateSet);
				}
				if (this.iv_constraint_tmpl == null)
				{
					throw new com.selrorex.automation.AutomationException(methodName, new java.lang.StringBuffer().append("CompositeConstraintTemplate <").append(constraintTemplateName).append("> not found.").ToString());
				}
				this.iv_assetMetadata.setTemplate(this.iv_constraint_tmpl);
			}
			catch (com.selrorex.common.metadata.MetadataSchemaConflictException metadataSchemaConflictException)
			{
				throw new com.selrorex.automation.AutomationException(methodName, metadataSchemaConflictException);
			}
			if (logger.isLoggable(com.selrorex.common.logging.Level.INFO))
			{
				logger.exiting("com.selrorex.automation.asset.Asset", methodName);
			}
		}

		/// <summary>
		/// Unlike the other setters there is no blank check, so null or empty IDs reach the
		/// metadata, which alone decides whether to reject them.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/selrorex/automation/asset/InvalidValueException;")]
		public virtual void  setId(System.String id)
		{
			System.String methodName = "setId";
			try
			{
				this.iv_assetMetadata.setAssetId(id);
				this.iv_id = id;
			}
			catch (com.selrorex.common.metadata.MetadataValueNotAllowedException metadataValueNotAllowedException)
			{
				throw new InvalidValueException(methodName, id, metadataValueNotAllowedException);
			}
			if (logger.isLoggable(com.selrorex.common.logging.Level.INFO))
			{
				logger.info(new java.lang.StringBuffer().append("[").append(methodName.ToUpper()).append("]: ").append(methodName).append("(").append(id).append(")").ToString());
			}
		}

		/// <summary>
		/// Blank descriptions are rejected by assertStringValue, so this method cannot clear a
		/// description to an empty string.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/selrorex/automation/asset/InvalidValueException;")]
		public virtual void  setDescription(System.String description)
		{
			System.String methodName = "setDescription";
			try
			{
				assertStringValue(description, "description");
				this.iv_assetMetadata.setAssetDescription(description);
				this.iv_desc = description;
			}
			catch (com.selrorex.common.metadata.MetadataValueNotAllowedException metadataValueNotAllowedException)
			{
				throw new InvalidValueException(methodName, description, metadataValueNotAllowedException);
			}
			catch (com.selrorex.automation.AutomationException automationException)
			{
				throw new InvalidValueException(methodName, description, automationException);
			}
			if (logger.isLoggable(com.selrorex.common.logging.Level.INFO))
			{
				logger.info(new java.lang.StringBuffer().append("[").append(methodName.ToUpper()).append("]: ").append(methodName).append("(").append(description).append(")").ToString());
			}
		}

		/// <summary>
		/// Adds or sets a classifier in the metadata and wraps the returned metadata classifier;
		/// the wrapper's value is then set to value again, and schema or value errors become
		/// InvalidValueException with the cause's message.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/selrorex/automation/AutomationException;")]
		public virtual Classifier addClassifier(System.String name, System.String value)
		{
			System.String methodName = "addClassifier";
			try
			{
				com.selrorex.common.metadata.asset.Classifier assetClassifier = this.iv_assetMetadata.setClassifier(name, value);
				Classifier classifier = new Classifier(assetClassifier);
				classifier.setValue(value);
				if (logger.isLoggable(com.selrorex.common.logging.Level.INFO))
				{
					logger.info(new java.lang.StringBuffer().append("[").append(methodName.ToUpper()).append("]: ").append(methodName).append("(").append(name).append(", ").append(value).append(")").ToString());
				}
				return classifier;
			}
			catch (com.selrorex.common.metadata.MetadataSchemaConflictException metadataSchemaConflictException)
			{
				throw new InvalidValueException(methodName, metadataSchemaConflictException.getMessage(), metadataSchemaConflictException);
			}
			catch (com.selrorex.common.metadata.MetadataValueNotAllowedException metadataValueNotAllowedException)
			{
				throw new InvalidValueException(methodName, metadataValueNotAllowedException.getMessage(), metadataValueNotAllowedException);
			}
		}

		/// <summary>
		/// Adds an artifact contained by value, with fileName as its locator; a null version is
		/// replaced by a generated version string and a null artID leaves the artifact ID null.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/selrorex/automation/asset/InvalidValueException;")]
		public virtual Artifact addByValueArtifact(System.String name, System.String category, System.String version, System.String artID, System.String fileName)
		{
			System.String methodName = "addByValueArtifact";
			com.selrorex.common.metadata.asset.Artifact artifact = null;
			try
			{
				artifact = this.iv_assetMetadata.setArtifact(category, name, com.selrorex.common.metadata.asset.Containment.BY_VALUE, fileName, (version != null) ? version : com.selrorex.tools.utilities.MiscUtilities.createArtifactVersionString(), (artID != null) ? new com.selrorex.common.metadata.asset.ArtifactID(artID) : null);
			}
			catch (com.selrorex.common.metadata.MetadataSchemaConflictException metadataSchemaConflictException)
			{
				throw new InvalidValueException(methodName, metadataSchemaConflictException.getMessage(), metadataSchemaConflictException);
			}
			catch (com.selrorex.common.metadata.MetadataValueNotAllowedException metadataValueNotAllowedException)
			{
				throw new InvalidValueException(methodName, metadataValueNotAllowedException.getMessage(), metadataValueNotAllowedException);
			}
			// The log line shows the version argument as passed, so a generated version appears as
			// null here.
			if (logger.isLoggable(com.selrorex.common.logging.Level.INFO))
			{
				logger.info(new java.lang.StringBuffer().append("[").append(methodName.ToUpper()).append("]: ").append(methodName).append("(").append(name).append(", ").append(category).append(", ").append(version).append(", ").append(artID).append(", ").append(fileName).append(")").ToString());
			}
			return new Artifact(artifact);
		}

		/// <summary>
		/// Adds an artifact contained by reference; the URL is stored as the given string.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/selrorex/automation/asset/InvalidValueException;")]
		public virtual Artifact addByRefArtifact(System.String name, System.String category, System.String version, System.String artID, System.String artURL)
		{
			System.String methodName = "addByRefArtifact";
			com.selrorex.common.metadata.asset.Artifact artifact = null;
			try
			{
				// The URL object is built only to check the syntax, e.g. "not a url" has no
				// protocol and raises MalformedURLException, reported as InvalidValueException.
				java.net.URL url = new java.net.URL(artURL);
				artifact = this.iv_assetMetadata.setArtifact(category, name, com.selrorex.common.metadata.asset.Containment.BY_REFERENCE, artURL, (version != null) ? version : com.selrorex.tools.utilities.MiscUtilities.createArtifactVersionString(), (artID != null) ? new com.selrorex.common.metadata.asset.ArtifactID(artID) : null);
			}
			catch (java.net.MalformedURLException malformedURLException)
			{
				throw new InvalidValueException(methodName, malformedURLException.getMessage(), malformedURLException);
			}
			catch (com.selrorex.common.metadata.MetadataSchemaConflictException metadataSchemaConflictException)
			{
				throw new InvalidValueException(methodName, metadataSchemaConflictException.getMessage(), metadataSchemaConflictException);
			}
			catch (com.selrorex.common.metadata.MetadataValueNotAllowedException metadataValueNotAllowedException)
			{
				throw new InvalidValueException(methodName, metadataValueNotAllowedException.getMessage(), metadataValueNotAllowedException);
			}
			if (logger.isLoggable(com.selrorex.common.logging.Level.INFO))
			{
				logger.info(new java.lang.StringBuffer().append("[").append(methodName.ToUpper()).append("]: ").append(methodName).append("(").append(name).append(", ").append(category).append(", ").append(version).append(", ").append(artID).append(", ").append(artURL).append(")").ToString());
			}
			return new Artifact(artifact);
		}

		/// <summary>
		/// Adds an artifact contained by description; the description text takes the place a file
		/// name or URL has in the other two forms.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/selrorex/automation/asset/InvalidValueException;")]
		public virtual Artifact addByDescArtifact(System.String name, System.String category, System.String version, System.String artID, System.String description)
		{
			System.String methodName = "addByDescArtifact";
			com.selrorex.common.metadata.asset.Artifact artifact = null;
			try
			{
				artifact = this.iv_assetMetadata.setArtifact(category, name, com.selrorex.common.metadata.asset.Containment.BY_DESCRIPTION, description, (version != null) ? version : com.selrorex.tools.utilities.MiscUtilities.createArtifactVersionString(), (artID != null) ? new com.selrorex.common.metadata.asset.ArtifactID(artID) : null);
			}
			catch (com.selrorex.common.metadata.MetadataSchemaConflictException metadataSchemaConflictException)
			{
				throw new InvalidValueException(methodName, metadataSchemaConflictException.getMessage(), metadataSchemaConflictException);
			}
			catch (com.selrorex.common.metadata.MetadataValueNotAllowedException metadataValueNotAllowedException)
			{
				throw new InvalidValueException(methodName, metadataValueNotAllowedException.getMessage(), metadataValueNotAllowedException);
			}
			if (logger.isLoggable(com.selrorex.common.logging.Level.INFO))
			{
				logger.info(new java.lang.StringBuffer().append("[").append(methodName.ToUpper()).append("]: ").append(methodName).append("(").append(name).append(", ").append(category).append(", ").append(version).append(", ").append(artID).append(", ").append(description).append(")").ToString());
			}
			return new Artifact(artifact);
		}

		/// <summary>
		/// Creates a related asset with relation "predecessor"; the ID is set only when given, so a
		/// null relatedAssetId leaves the new entry without one.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/selrorex/automation/asset/InvalidValueException;")]
		public virtual RelatedAsset addPredRelatedAsset(System.String relatedAssetName, System.String relatedAssetVersion, System.String relatedAssetId)
		{
			System.String methodName = "addPredRelatedAsset";
			com.selrorex.common.metadata.asset.RelatedAsset relatedAsset = null;
			try
			{
				relatedAsset = this.iv_assetMetadata.createRelatedAsset("predecessor");
				relatedAsset.setAssetName(relatedAssetName);
				relatedAsset.setAssetVersion(relatedAssetVersion);
				if (relatedAssetId != null)
				{
					relatedAsset.setId(relatedAssetId);
				}
			}
			catch (com.selrorex.common.metadata.MetadataSchemaConflictException metadataSchemaConflictException)
			{
				throw new InvalidValueException(methodName, metadataSchemaConflictException.getMessage(), metadataSchemaConflictException);
			}
			catch (com.selrorex.common.metadata.MetadataValueNotAllowedException metadataValueNotAllowedException)
			{
				throw new InvalidValueException(methodName, metadataValueNotAllowedException.getMessage(), metadataValueNotAllowedException);
			}
			if (logger.isLoggable(com.selrorex.common.logging.Level.INFO))
			{
				logger.info(new java.lang.StringBuffer().append("[").append(methodName.ToUpper()).append("]: ").append(methodName).append("(").append(relatedAssetName).append(", ").append(relatedAssetVersion).append(", ").append(relatedAssetId).append(")").ToString());
			}
			return new RelatedAsset(relatedAsset);
		}

		/// <summary>
		/// Same as addPredRelatedAsset with relation "prerequisite".
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/selrorex/automation/asset/InvalidValueException;")]
		public virtual RelatedAsset addPrereqRelatedAsset(System.String relatedAssetName, System.String relatedAssetVersion, System.String relatedAssetId)
		{
			System.String methodName = "addPrereqRelatedAsset";
			com.selrorex.common.metadata.asset.RelatedAsset relatedAsset = null;
			try
			{
				relatedAsset = this.iv_assetMetadata.createRelatedAsset("prerequisite");
				relatedAsset.setAssetName(relatedAssetName);
				relatedAsset.setAssetVersion(relatedAssetVersion);
				if (relatedAssetId != null)
				{
					relatedAsset.setId(relatedAssetId);
				}
			}
			catch (com.selrorex.common.metadata.MetadataSchemaConflictException metadataSchemaConflictException)
			{
				throw new InvalidValueException(methodName, metadataSchemaConflictException.getMessage(), metadataSchemaConflictException);
			}
			catch (com.selrorex.common.metadata.MetadataValueNotAllowedException metadataValueNotAllowedException)
			{
				throw new InvalidValueException(methodName, metadataValueNotAllowedException.getMessage(), metadataValueNotAllowedException);
			}
			if (logger.isLoggable(com.selrorex.common.logging.Level.INFO))
			{
				logger.info(new java.lang.StringBuffer().append("[").append(methodName.ToUpper()).append("]: ").append(methodName).append("(").append(relatedAssetName).append(", ").append(relatedAssetVersion).append(", ").append(relatedAssetId).append(")").ToString());
			}
			return new RelatedAsset(relatedAsset);
		}

		/// <summary>
		/// The caller's relationName is used both to create the related asset and as its name.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/selrorex/automation/asset/InvalidValueException;")]
		public virtual RelatedAsset addRelatedAsset(System.String relatedAssetName, System.String relatedAssetVersion, System.String relatedAssetId, System.String relationName)
		{
			System.String methodName = "addRelatedAsset";
			com.selrorex.common.metadata.asset.RelatedAsset relatedAsset = null;
			try
			{
				relatedAsset = this.iv_assetMetadata.createRelatedAsset(relationName);
				relatedAsset.setAssetName(relatedAssetName);
				relatedAsset.setAssetVersion(relatedAssetVersion);
				relatedAsset.setName(relationName);
				if (relatedAssetId != null)
				{
					relatedAsset.setId(relatedAssetId);
				}
			}
			catch (com.selrorex.common.metadata.MetadataSchemaConflictException metadataSchemaConflictException)
			{
				throw new InvalidValueException(methodName, metadataSchemaConflictException.getMessage(), metadataSchemaConflictException);
			}
			catch (com.selrorex.common.metadata.MetadataValueNotAllowedException metadataValueNotAllowedException)
			{
				throw new InvalidValueException(methodName, metadataValueNotAllowedException.getMessage(), metadataValueNotAllowedException);
			}
			if (logger.isLoggable(com.selrorex.common.logging.Level.INFO))
			{
				logger.info(new java.lang.StringBuffer().append("[").append(methodName.ToUpper()).append("]: ").append(methodName).append("(").append(relatedAssetName).append(", ").append(relatedAssetVersion).append(", ").append(relatedAssetId).append(", ").append(relationName).append(")").ToString());
			}
			return new RelatedAsset(relatedAsset);
		}

		/// <summary>
		/// Returns whatever validation text the metadata produces; this class does not interpret
		/// it.
		/// </summary>
		public virtual System.String validate()
		{
			return this.iv_assetMetadata.validate();
		}

		/// <summary>
		/// Writes the whole XML in one call and neither flushes nor closes the writer; the caller
		/// owns it, and saveXML closes its own.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/io/IOException;")]
		public virtual void  write(java.io.Writer writer)
		{
			if (logger.isLoggable(com.selrorex.common.logging.Level.INFO))
			{
				logger.entering("com.selrorex.automation.asset.Asset", "write");
			}
			writer.write(this.iv_assetMetadata.getXML());
			if (logger.isLoggable(com.selrorex.common.logging.Level.INFO))
			{
				logger.exiting("com.selrorex.automation.asset.Asset", "write");
			}
		}

		public virtual System.String getXML()
		{
			return this.iv_assetMetadata.getXML();
		}

		/// <summary>
		/// Returns the full XML document, so string concatenation or logging of an Asset emits the
		/// entire document.
		/// </summary>
		public override System.String ToString()
		{
			return getXML();
		}

		/// <summary>
		/// Parses an existing asset document from xmlDocReader, checking it against the schema
		/// document supplied by schema; both reader constructors call this virtual method, so an
		/// override changes how they load.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(4)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("4;java/io/FileNotFoundException;java/io/IOException;com/selrorex/common/metadata/MetadataSchemaConflictException;com/selrorex/automation/AutomationException;")]
		public virtual com.selrorex.common.metadata.asset.AssetMetadata getExistingMetadata(java.io.Reader xmlDocReader, com.selrorex.common.metadata.asset.AssetSchema schema)
		{
			if (logger.isLoggable(com.selrorex.common.logging.Level.INFO))
			{
				logger.entering("com.selrorex.automation.asset.Asset", "getExistingMetadata");
			}
			java.io.Reader schemaReader = schema.getSchemaDoc();
			com.selrorex.common.metadata.asset.AssetMetadata retval = com.selrorex.common.metadata.asset.AssetMetadata.createExisting(xmlDocReader, schemaReader);
			if (logger.isLoggable(com.selrorex.common.logging.Level.INFO))
			{
				logger.exiting("com.selrorex.automation.asset.Asset", "getExistingMetadata");
			}
			return retval;
		}

		/// <summary>
		/// Looks a template up by name through a schema manager obtained from properties; unlike
		/// getSchemaManager it does not store that manager in cv_assetSchemaManager.
		/// </summary>
		private static com.selrorex.common.metadata.asset.CompositeConstraintTemplate getCompositeConstraintTemplate(System.String name, java.util.Properties properties)
		{
			if (logger.isLoggable(com.selrorex.common.logging.Level.INFO))
			{
				logger.entering("com.selrorex.automation.asset.Asset", "getCompositeConstraintTemplate - connected");
			}
			com.selrorex.external.assetsource.IAssetSchemaManager schemaManager = com.selrorex.external.assetsource.AssetSchemaManagerClientAccess.getAssetSchemaManager(properties);
			System.String libraryId = "";
			if (logger.isLoggable(com.selrorex.common.logging.Level.INFO))
			{
				logger.exiting("com.selrorex.automation.asset.Asset", "getCompositeConstraintTemplate - connected");
			}
			return schemaManager.getCompositeConstraintTemplate(libraryId, name);
		}

		/// <summary>
		/// A fresh manager is requested from the properties on each call rather than reusing the
		/// cached field.
		/// </summary>
		private static com.selrorex.external.assetsource.IAssetSchemaManager getSchemaManager(java.util.Properties properties)
		{
			if (logger.isLoggable(com.selrorex.common.logging.Level.INFO))
			{
				logger.entering("com.selrorex.automation.asset.Asset", "getSchemaManager - connected");
			}
			cv_assetSchemaManager = com.selrorex.external.assetsource.AssetSchemaManagerClientAccess.getAssetSchemaManager(properties);
			if (logger.isLoggable(com.selrorex.common.logging.Level.INFO))
			{
				logger.exiting("com.selrorex.automation.asset.Asset", "getSchemaManager - connected");
			}
			return cv_assetSchemaManager;
		}

		/// <summary>
		/// Builds the composite from the schema, the definition template, the requested name and
		/// the candidate files; a composite with zero individual templates is reported as null,
		/// which callers turn into the not-found AutomationException.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("2;java/io/IOException;com/selrorex/common/metadata/MetadataSchemaConflictException;")]
		private static com.selrorex.common.metadata.asset.CompositeConstraintTemplate getCompositeConstraintTemplate(System.String constraintTemplate, com.selrorex.common.metadata.asset.AssetSchema schema, com.selrorex.common.metadata.asset.AssetDefinitionTemplate globalTemplate, java.io.File[] templateSet)
		{
			if (logger.isLoggable(com.selrorex.common.logging.Level.INFO))
			{
				logger.entering("com.selrorex.automation.asset.Asset", "getCompositeConstraintTemplate - disconected");
			}
			com.selrorex.common.metadata.asset.CompositeConstraintTemplate retval = new com.selrorex.common.metadata.asset.CompositeConstraintTemplate(schema, globalTemplate, constraintTemplate, templateSet);
			if (retval.getIndividualTemplates().size() == 0)
			{
				return null;
			}
			else
			{
				if (logger.isLoggable(com.selrorex.common.logging.Level.INFO))
				{
					logger.exiting("com.selrorex.automation.asset.Asset", "getCompositeConstraintTemplate - disconected");
				}
				return retval;
			}
		}

		/// <summary>
		/// Throws AutomationException with e.g. Value not specified for "name" when the value is
		/// null or only whitespace; "   " trims to "" and is rejected.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/selrorex/automation/AutomationException;")]
		private void  assertStringValue(System.String theStringValue, System.String theStringName)
		{
			if (logger.isLoggable(com.selrorex.common.logging.Level.INFO))
			{
				logger.entering("com.selrorex.automation.asset.Asset", new java.lang.StringBuffer().append("assertStringValue(").append(theStringValue).append(", ").append(theStringName).append(")").ToString());
			}
			if (theStringValue == null || theStringValue.Trim().Equals(""))
			{
				System.String text = new java.lang.StringBuffer().append("Value not specified for \"").append(theStringName).append("\"").ToString();
				throw new com.selrorex.automation.AutomationException("assertStringValue(String, String)", text);
			}
			if (logger.isLoggable(com.selrorex.common.logging.Level.INFO))
			{
				logger.exiting("com.selrorex.automation.asset.Asset", new java.lang.StringBuffer().append("assertStringValue(").append(theStringValue).append(", ").append(theStringName).append(")").ToString());
			}
		}

		/// <summary>
		/// Resets every instance field to null or zero; each constructor calls it first so the lazy
		/// getters start from an empty cache; static fields and iv_connection are not touched.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(32770)]
		private void  InitBlock()
		{
			this.iv_libraryId = null;
			this.iv_properties = null;
			this.iv_assetMetadata = null;
			this.iv_name = null;
			this.iv_version = null;
			this.iv_id = null;
			this.iv_date = null;
			this.iv_desc = null;
			this.iv_tmpl = null;
			this.iv_constraint_tmpl = null;
			this.metadataArtifact = null;
			this.iv_status = 0;
		}

		/// <summary>
		/// Selects candidate constraint-template files for the new-asset constructor: a name is
		/// accepted when it ends in ".xml" (ordinal, so "Profile.XML" is rejected) and is not
		/// exactly "assetdef.xml", which is loaded separately as the definition template; "web.xml"
		/// passes and "asset.xsd" does not.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(32)]
		[com.ms.vjsharp.cor.JavaInterfaces("1;java/io/FilenameFilter;")]
		[com.ms.vjsharp.cor.InnerAttribute]
		public class NewAssetTemplateFilter : java.io.FilenameFilter
		{
			private Asset enclosingAsset;

			public virtual System.Boolean accept(java.io.File dir, System.String name)
			{
				// The File is built only to take its final name component, which for a plain
				// directory entry equals name.
				java.io.File file = new java.io.File(new java.lang.StringBuffer().append(dir.getPath()).append(java.io.File.separator).append(name).ToString());
				return file.getName().EndsWith(".xml", System.StringComparison.Ordinal) && !name.Equals("assetdef.xml");
			}

			public NewAssetTemplateFilter(Asset enclosingAsset)
			{
				this.enclosingAsset = enclosingAsset;
			}
		}

		/// <summary>
		/// Same accept rule as NewAssetTemplateFilter; used by the new-asset constructor that takes
		/// acceptDefaults.
		/// </summary>
		[com.ms.vjsharp.cor.InnerAttribute]
		[com.ms.vjsharp.cor.JavaInterfaces("1;java/io/FilenameFilter;")]
		[com.ms.vjsharp.cor.JavaFlags(32)]
		public class NewAssetWithDefaultsTemplateFilter : java.io.FilenameFilter
		{
			private Asset enclosingAsset;

			public virtual System.Boolean accept(java.io.File dir, System.String name)
			{
				java.io.File file = new java.io.File(new java.lang.StringBuffer().append(dir.getPath()).append(java.io.File.separator).append(name).ToString());
				return file.getName().EndsWith(".xml", System.StringComparison.Ordinal) && !name.Equals("assetdef.xml");
			}

			public NewAssetWithDefaultsTemplateFilter(Asset enclosingAsset)
			{
				this.enclosingAsset = enclosingAsset;
			}
		}

		/// <summary>
		/// Same accept rule as NewAssetTemplateFilter; used when loading an existing asset from a
		/// templates directory.
		/// </summary>
		[com.ms.vjsharp.cor.InnerAttribute]
		[com.ms.vjsharp.cor.JavaInterfaces("1;java/io/FilenameFilter;")]
		[com.ms.vjsharp.cor.JavaFlags(32)]
		public class ExistingAssetTemplateFilter : java.io.FilenameFilter
		{
			private Asset enclosingAsset;

			public virtual System.Boolean accept(java.io.File dir, System.String name)
			{
				java.io.File file = new java.io.File(new java.lang.StringBuffer().append(dir.getPath()).append(java.io.File.separator).append(name).ToString());
				return file.getName().EndsWith(".xml", System.StringComparison.Ordinal) && !name.Equals("assetdef.xml");
			}

			public ExistingAssetTemplateFilter(Asset enclosingAsset)
			{
				this.enclosingAsset = enclosingAsset;
			}
		}

		/// <summary>
		/// Same accept rule as NewAssetTemplateFilter; used by setTemplate(String, File).
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(32)]
		[com.ms.vjsharp.cor.JavaInterfaces("1;java/io/FilenameFilter;")]
		[com.ms.vjsharp.cor.InnerAttribute]
		public class SetTemplateFilter : java.io.FilenameFilter
		{
			private Asset enclosingAsset;

			public virtual System.Boolean accept(java.io.File dir, System.String name)
			{
				java.io.File file = new java.io.File(new java.lang.StringBuffer().append(dir.getPath()).append(java.io.File.separator).append(name).ToString());
				return file.getName().EndsWith(".xml", System.StringComparison.Ordinal) && !name.Equals("assetdef.xml");
			}

			public SetTemplateFilter(Asset enclosingAsset)
			{
				this.enclosingAsset = enclosingAsset;
			}
		}
	}
}
