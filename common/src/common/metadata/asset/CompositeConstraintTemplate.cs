using System;
using System.Collections;
using com.ms.vjsharp.lang;
using com.selrorex.common.metadata;
namespace com.selrorex.common.metadata.asset
{
	/// <summary> Utility for processing constraint templates as inherited type.
	/// 
	/// </summary>
	public class CompositeConstraintTemplate : AssetConstraintTemplate
	{
        [com.ms.vjsharp.cor.JavaFlags(25)]
        public static System.String COPYRIGHT;
		private const long serialVersionUID = 7686648599042210356L;
		
		public ArrayListImpl iv_theIndividualTemplates;
		
		public AssetDefinitionTemplate iv_definitionTemplate;
		
		public AssetSchema iv_schema;
		
		/// <summary> Returns all individual templates stack .
		/// </summary>
		///  <returns> the collection of individual templates of a composite template.</returns>
		public override java.util.Collection getIndividualTemplates()
		{
			return iv_theIndividualTemplates;
		}

        /// <summary> 
        /// Sets the full stack of templates from which this composite object is formed.
        /// </summary>
        ///  <param name="indTmpls">The individual templates of a composite
        /// template.
        ///  </param>
        public virtual void setIndTemplates(java.util.ArrayList indTmpls)
        {
            iv_theIndividualTemplates.setArrayList(indTmpls);
        }

        /// <summary> Returns all individual templates stack .
        /// 
        /// </summary>
        ///  <returns> The collection of individual templates of a composite
        /// template.
        ///  </returns>
        public virtual java.util.Collection getIndTemplates()
        {
            return iv_theIndividualTemplates;
        }
		
		/// <summary> Sets the full stack of templates from which this composite object is formed.</summary>
		/// <param name="indTmpls">The individual templates of a composite template.</param>
		public virtual void setIndividualTemplates(java.util.ArrayList indTmpls)
		{
			iv_theIndividualTemplates.setArrayList(indTmpls);
		}
		
		public CompositeConstraintTemplate()
		{
			iv_theIndividualTemplates = new ArrayListImpl();
		}
		

		/// <summary> Returns the templates name.
		/// 
		/// </summary>
		public override System.String getName()
		{
			// The name of a composite is the name of its topmost template; an empty stack gives an
			// empty string.
			AssetConstraintTemplate lastTemplate = getLastTemplate();
            if (lastTemplate != null)
            {
                return lastTemplate.getName();
            }
            return "";
		}
		
		/// <summary> Sets the templates name, returns name after setting.
		/// 
		/// </summary>
		public virtual System.String setName(System.String name)
		{
			return iv_name = name;
		}
		
		/// <summary> Returns the truly last (topmost) template starting from the end of the list
		/// of templates.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(0)]
		public virtual AssetConstraintTemplate getLastTemplate()
		{
			// The list runs from base at index 0 to topmost at the end.
			int theSize = iv_theIndividualTemplates.size();
			if (theSize < 1)
				return null;
			
			return (AssetConstraintTemplate) iv_theIndividualTemplates.get(theSize - 1);
		}
		
		/// <summary> Test whether a template is complete.
		/// The completeness of the topmost template decides.
		/// 
		/// </summary>
		public override bool isComplete()
		{
			// Throws when the stack is empty, since getLastTemplate then returns null.
			return getLastTemplate().isComplete();
		}
		
		public override bool isSubmissionTemplate()
		{
			return getLastTemplate().isSubmissionTemplate();
		}
		
		public override bool Equals(System.Object other)
		{
			if (!(other is CompositeConstraintTemplate))
			{
				return false;
			}
			
			CompositeConstraintTemplate otherTemplate = (CompositeConstraintTemplate) other; 
			// Two composites are equal when their template lists are equal in order; schema and
			// definition template do not count.
			return iv_theIndividualTemplates.Equals(otherTemplate.getIndividualTemplates());
		}
		
		public override int GetHashCode()
		{
			System.Object theHashee = iv_theIndividualTemplates;
            return (theHashee is System.String) ? StringImpl.hashCode((System.String) theHashee) : theHashee.GetHashCode();
		}
		
		public override System.String ToString()
		{
			return iv_theIndividualTemplates.ToString();
		}
		
		
		/// <summary> Returns the composite template object.</summary>
		/// <param name="schema">Asset schema for this constraint template.
		/// </param>
		/// <param name="definitionTemplate">Top-level, completeness checked asset definition template.
		/// </param>
		/// <param name="templateStack">Stack of constraint templates starting with the last one called.
		/// </param>
		public CompositeConstraintTemplate(AssetSchema schema, AssetDefinitionTemplate definitionTemplate, java.util.AbstractList templateStack)
		{
			iv_schema = schema;
			iv_definitionTemplate = definitionTemplate;
			iv_theIndividualTemplates = new ArrayListImpl();
			// The given stack is copied, so later changes to the caller's list do not reach this
			// composite.
			iv_theIndividualTemplates.addAll(templateStack);
		}

        /// <summary>
        /// Construct a CompositeConstraintTemplate starting from the given constraint template
        /// and finding the directly and indirectly called templates.
        /// </summary>
        ///  <throws>  IOException When a template file cannot be read </throws>
        ///  <throws>  MetadataSchemaConflictException If metadata schema conflict detected</throws>
        [com.ms.vjsharp.cor.JavaThrownExceptions("2;java/io/IOException;com/selrorex/common/metadata/MetadataSchemaConflictException;")]
        public CompositeConstraintTemplate(AssetSchema schema,
									   AssetDefinitionTemplate definitionTemplate,
									   System.String constraintTemplateName,
                                       java.io.File[] templateFiles)
		{
			iv_schema = schema;
			iv_definitionTemplate = definitionTemplate;
			iv_theIndividualTemplates = new ArrayListImpl();
			// Resolves the named template and all its ancestors from the files at construction
			// time, reading them from disk.
			iv_theIndividualTemplates.addAll(getTemplateChain(constraintTemplateName, templateFiles));
		}
		
		
		/// <summary> Returns asset definition template</summary>
		public virtual AssetDefinitionTemplate getDefinitionTemplate()
		{
			return iv_definitionTemplate;
		}
		
		
		/// <summary> Sets asset definition template</summary>
		public virtual void  setDefinitionTemplate(AssetDefinitionTemplate defTmpl)
		{
			iv_definitionTemplate = defTmpl;
		}
		
		
		/// <summary> Returns schema for this constraint template</summary>
		public virtual AssetSchema getSchema()
		{
			return iv_schema;
		}
		
		
		/// <summary> Sets schema for this constraint template</summary>
		public virtual void setSchema(AssetSchema schema)
		{
			iv_schema = schema;
		}

        [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/selrorex/common/metadata/MetadataSchemaConflictException;")]
        public static java.util.AbstractList createTemplateStack(java.io.Reader[] templates)
        {
            java.util.AbstractList templateStack = new java.util.ArrayList();
            for (int i = 0; i < templates.Length; i++)
            {
                // One template per reader, kept in the order given.
                templateStack.add(new IndividualConstraintTemplate(templates[i]));
            }
            return templateStack;
        }

        /// <summary> Applies a template to the schema info.</summary>
        ///  <param name="schemaInfo">schema info to apply template to
        ///  </param>
        ///  <param name="errorWriter">writer for recording validation problems (may be
        /// <code>null</code>)
        ///  </param>
        ///  <throws>  IOException if the predefined asset metadata template is broken </throws>
        ///  <throws>  MetadataSchemaConflictException if templates conflict with the asset schema </throws>
        [com.ms.vjsharp.cor.JavaThrownExceptions("2;java/io/IOException;com/selrorex/common/metadata/MetadataSchemaConflictException;")]
        public override void applyTemplateToSchemaInfo(SchemaInfo schemaInfo, java.io.Writer errorWriter)
        {
            // All final metadata schemas must contain predefined template parts.
            PredefinedAssetMetadataTemplate predefAssetMetadataTempl = new PredefinedAssetMetadataTemplate(new java.io.StringReader(PredefinedAssetMetadataTemplate.getPredefinedAssetMetadataTemplate()));
            // Application order matters: predefined parts first, then the definition template,
            // then constraint templates from base to topmost, so later layers are applied over
            // earlier ones.
            predefAssetMetadataTempl.applyTemplateToSchemaInfo(schemaInfo, errorWriter);

            if (iv_definitionTemplate != null)
            {
                iv_definitionTemplate.applyTemplateToSchemaInfo(schemaInfo, errorWriter);
            }

            if (iv_theIndividualTemplates != null)
            {
                for (java.util.Iterator i = iv_theIndividualTemplates.iterator(); i.hasNext();)
                {
                    AssetConstraintTemplate next = (AssetConstraintTemplate)i.next();
                    next.applyTemplateToSchemaInfo(schemaInfo, errorWriter);
                }
            }
        }

		/// <summary> Gets the template mapping between template name and absolute file path.
		/// </summary>
		/// <throws>  IOException        if file etc is malformed </throws>
		/// <throws>  MetadataSchemaConflictException if the template is not applicable</throws>
        ///  <param name="templateFiles">the template files
        ///  </param>
        [com.ms.vjsharp.cor.JavaFlags(4)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("2;java/io/IOException;com/selrorex/common/metadata/MetadataSchemaConflictException;")]
        public virtual java.util.HashMap getTemplatesMap(java.io.File[] templateFiles)
        {
            java.util.HashMap templatesMap = new java.util.HashMap();
            IndividualConstraintTemplate constraintTemplate = null;

            if (templateFiles != null)
            {
                for (int i = 0; i < templateFiles.Length; i++)
                {
                    // Every file is parsed in full just to learn its template name; a file that
                    // cannot be read stops the whole map with an IOException.
                    java.io.Reader templateStream = new java.io.FileReader(templateFiles[i]);
                    if (templateStream != null)
                    {
                        constraintTemplate = new IndividualConstraintTemplate(templateStream);
                        // When two files hold the same template name, the later file in the array
                        // wins.
                        templatesMap.put(constraintTemplate.getName(), templateFiles[i].getAbsolutePath());
                    }
                }
            }

            return templatesMap;
        }
        /// <summary> Starts from the given template and goes downstream
		/// through its base templates to form a list of stacked up templates.
		/// </summary>
		/// <throws>  IOException        if file etc is malformed </throws>
		/// <throws>  MetadataSchemaConflictException if the template is not applicable</throws>
        ///  <param name="constraintTemplateName">name of the topmost template
        ///  </param>
        ///  <param name="templateFiles">the template files
        ///  </param>
        [com.ms.vjsharp.cor.JavaFlags(4)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("2;java/io/IOException;com/selrorex/common/metadata/MetadataSchemaConflictException;")]
        public virtual java.util.ArrayList getTemplateChain(System.String constraintTemplateName, java.io.File[] templateFiles)
        {
            java.util.ArrayList templates = new java.util.ArrayList();
            IndividualConstraintTemplate constraintTemplate = getIndividualConstraintTemplate(constraintTemplateName,templateFiles);

            // Proceed only if there is such a template
            if (constraintTemplate != null)
            {
                // Inserting at index 0 keeps the base first and the requested template last.
                templates.add(0, constraintTemplate);

                // Get the base of the template and fetch it, if not null and not empty
                System.String constraintBase = constraintTemplate.getParentName();
                java.util.HashSet seenNames = new java.util.HashSet();
                seenNames.add(constraintTemplateName);
                // Walks parent names until one is null or empty, already seen in the chain, or
                // absent from the files.
                while (constraintBase != null && !(constraintBase.Equals("")) && seenNames.add(constraintBase))
                {
                    constraintTemplate = getIndividualConstraintTemplate(constraintBase, templateFiles);
                    if (constraintTemplate == null)
                        break;
                    templates.add(0, constraintTemplate);
                    constraintBase = constraintTemplate.getParentName();
                }
            }
            return templates;
        }

        [com.ms.vjsharp.cor.JavaFlags(4)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("2;java/io/IOException;com/selrorex/common/metadata/MetadataSchemaConflictException;")]
        public virtual IndividualConstraintTemplate getIndividualConstraintTemplate(System.String constraintTemplateName, java.io.File[] templateFiles)
        {
            IndividualConstraintTemplate constraintTemplate = null;
            // The map is built twice per lookup, so every template file is read twice for each
            // template in the chain.
            if (getTemplatesMap(templateFiles).containsKey(constraintTemplateName))
            {
                System.String constraintTemplateFile = (System.String) (getTemplatesMap(templateFiles).get(constraintTemplateName));

				java.io.Reader constraintTemplateStream = new java.io.FileReader(new java.io.File(constraintTemplateFile));
				if (constraintTemplateStream != null) 
				{
					constraintTemplate = new IndividualConstraintTemplate(constraintTemplateStream);
				}
            }
            // Null when no file holds a template of that name.
            return constraintTemplate;
        }
    }
}
