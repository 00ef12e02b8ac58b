// Server stand-in: the AssetSchemaManager, AssetTypeDefinitionRepository and ServerInfo services (part-010 skeletons) over the store.
using System;
using System.Collections.Generic;
using System.Linq;
using com.selrorex.assetsource.stubs.AssetSchemaManager;
using com.selrorex.assetsource.stubs.AssetTypeDefinitionRepository;
using com.selrorex.assetsource.stubs.ServerInfo;
using NotFoundException = com.selrorex.external.NotFoundException;
using DuplicateException = com.selrorex.external.DuplicateException;

namespace ServerStandIn
{
    /// <summary>The seeded schema, definition template and individual constraint templates; a template's parent chain
    /// (ParentTemplateName) gives the composite template.</summary>
    public class SchemaService : AssetSchemaManager
    {
        readonly Store store;
        public SchemaService(Store store) { this.store = store; }

        TemplateRec Find(string name) { return store.Templates.FirstOrDefault(t => t.Name == name); }

        IndividualConstraintTemplate Individual(TemplateRec t)
        {
            return new IndividualConstraintTemplate
            {
                iv_name = t.Name, iv_template_string = t.Text, iv_parent_name = t.Parent, iv_is_complete = t.Complete, iv_isSubmissionTemplate = t.submission,
                iv_target_definition = Store.Parse(store.Definition).GetAttribute("name"),
                iv_allow_use_classifier = true, iv_allow_remove_classifier = true, iv_allow_use_artifact = true, iv_allow_remove_artifact = true,
                iv_allow_use_asset_relationship = true, iv_allow_remove_asset_relationship = true
            };
        }

        public override AssetDefinitionTemplate getDefinitionTemplate(string libraryId)
        {
            store.Library(libraryId);
            return new AssetDefinitionTemplate
            {
                iv_name = Store.Parse(store.Definition).GetAttribute("name"), iv_template_string = store.Definition,
                iv_target_schema = Store.Parse(store.Definition).GetAttribute("targetschema"),
                iv_allow_define_classifier = true, iv_allow_define_artifact = true, iv_allow_define_asset_relationship = true
            };
        }

        CompositeConstraintTemplate Composite(string libraryId, List<TemplateRec> chain)
        {
            var c = new CompositeConstraintTemplate
            {
                iv_definitionTemplate = getDefinitionTemplate(libraryId), iv_schema = getAssetSchema(),
                iv_theIndividualTemplates = chain.Select(Individual).ToArray(),
                iv_allow_use_classifier = true, iv_allow_remove_classifier = true, iv_allow_use_artifact = true, iv_allow_remove_artifact = true,
                iv_allow_use_asset_relationship = true, iv_allow_remove_asset_relationship = true
            };
            if (chain.Count > 0) c.iv_name = chain.Last().Name;
            return c;
        }

        public override CompositeConstraintTemplate getCompositeConstraintTemplate(string libraryId, string name)
        {
            if (name == Store.Parse(store.Definition).GetAttribute("name")) return getCompositeDefinitionTemplate(libraryId); // profile of an asset edited under the definition alone
            var chain = new List<TemplateRec>();
            for (var t = Find(name); t != null && !chain.Contains(t); t = t.Parent == null ? null : Find(t.Parent)) chain.Insert(0, t);
            return chain.Count == 0 ? null : Composite(libraryId, chain);
        }
        public override CompositeConstraintTemplate getCompositeDefinitionTemplate(string libraryId) { return Composite(libraryId, new List<TemplateRec>()); }
        public override AssetConstraintTemplate[] getCompleteCaptureTemplates(string libraryId)
        {
            return store.Templates.Where(t => t.Complete).Select(t => (AssetConstraintTemplate)getCompositeConstraintTemplate(libraryId, t.Name)).ToArray();
        }
        public override IndividualConstraintTemplate[] getIndividualConstraintTemplates(string libraryId) { return store.Templates.Select(Individual).ToArray(); }
        public override IndividualConstraintTemplate getIndividualConstraintTemplate(string libraryId, string name)
        {
            var t = Find(name);
            return t == null ? null : Individual(t);
        }
        public override AssetSchema getAssetSchema() { return new AssetSchema { iv_schema = store.Schema }; }

        public override bool setIndividualConstraintTemplate(string libraryId, string constraintTemplate) { return setIndividualConstraintTemplate2(libraryId, constraintTemplate, false); }
        public override bool setIndividualConstraintTemplate2(string libraryId, string constraintTemplate, bool validate)
        {
            var t = new TemplateRec();
            Store.SetTemplate(t, constraintTemplate);
            var old = Find(t.Name);
            if (old != null) { Store.SetTemplate(old, constraintTemplate); return true; }
            store.Templates.Add(t);
            return true;
        }
        public override void setDefinitionTemplate(string libraryId, string definitionTemplate)
        {
            Store.Parse(definitionTemplate);
            store.Definition = definitionTemplate;
        }
        public override void removeIndividualConstraintTemplate(string libraryId, string name)
        {
            if (store.Templates.RemoveAll(t => t.Name == name) == 0) throw new NotFoundException("Template " + name + " not found");
        }
        public override void removeIndividualConstraintTemplates(string libraryId) { throw new NotSupportedException("removeIndividualConstraintTemplates is not supported"); }
        public override void removeDefinitionTemplate(string libraryId) { throw new NotSupportedException("removeDefinitionTemplate is not supported"); }
    }

    public class TypeDefinitionService : AssetTypeDefinitionRepository
    {
        readonly Store store;
        public TypeDefinitionService(Store store) { this.store = store; }

        public override AssetTypeDefinition[] getAssetTypeDefinitions(string libraryId)
        {
            string id = store.Library(libraryId).iv_libraryId;
            return store.TypeDefinitions.Where(t => t.iv_libraryId == id).ToArray();
        }
        public override AssetTypeDefinition getAssetTypeDefinition(string libraryId, string name) { return getAssetTypeDefinitions(libraryId).FirstOrDefault(t => t.iv_name == name); }
        public override void create(AssetTypeDefinition assetTypeDefinition)
        {
            if (getAssetTypeDefinition(assetTypeDefinition.iv_libraryId, assetTypeDefinition.iv_name) != null) throw new DuplicateException("Asset type " + assetTypeDefinition.iv_name + " already exists");
            assetTypeDefinition.iv_libraryId = store.Library(assetTypeDefinition.iv_libraryId).iv_libraryId;
            store.TypeDefinitions.Add(assetTypeDefinition);
        }
        public override void update(AssetTypeDefinition assetTypeDefinition)
        {
            removeAssetTypeDefinition(assetTypeDefinition.iv_libraryId, assetTypeDefinition.iv_name);
            create(assetTypeDefinition);
        }
        public override void removeAssetTypeDefinition(string libraryId, string name)
        {
            var t = getAssetTypeDefinition(libraryId, name);
            if (t == null) throw new NotFoundException("Asset type " + name + " not found");
            store.TypeDefinitions.Remove(t);
        }
    }

    public class ServerInfoService : ServerInfo
    {
        public override string getServerSoapVersion() { return "1.0.0"; }
    }
}
