// Server stand-in: the LibraryAPI service (part-010 skeleton) answered from the store.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using com.selrorex.library.stubs.LibraryAPI;
using NotFoundException = com.selrorex.external.NotFoundException;
using DuplicateException = com.selrorex.external.DuplicateException;

namespace ServerStandIn
{
    public class LibraryService : LibraryAPI
    {
        readonly Store store;
        public LibraryService(Store store) { this.store = store; }

        static Exception NotSupported(string name) { return new NotSupportedException(name + " is not supported"); }
        static bool Same(string a, string b) { return string.Equals(a, b, StringComparison.OrdinalIgnoreCase); }

        // ---- libraries, users, projects

        public override LibraryIdentifier getLibraryByName(string name) { return store.Seed.Libraries.FirstOrDefault(l => l.iv_libraryName == name); }
        public override LibraryIdentifier[] getLibraries() { return store.Seed.Libraries; }
        public override User getUser(string libraryId, string account)
        {
            return store.Members(libraryId).Any(m => Same(m.mAccountName, account)) ? store.User(account) : null;
        }
        public override User[] getUsers(string libraryId)
        {
            var accounts = store.Members(libraryId).Select(m => m.mAccountName).Distinct(StringComparer.OrdinalIgnoreCase).ToList();
            return accounts.Select(a => getUser(libraryId, a)).Where(u => u != null).ToArray();
        }
        /// <summary>Keeps the editable fields: name, e-mail, contact, default project, sort classifiers.</summary>
        public override void updateUser(User user, string requestorURN)
        {
            var u = store.User(user.mAccountName);
            if (u == null) throw new NotFoundException("User " + user.mAccountName + " not found");
            u.iv_name = user.iv_name;
            u.mEmail = user.mEmail;
            u.mContact = user.mContact;
            u.mDefaultProjectURN = user.mDefaultProjectURN;
            u.mSortClassifiers = user.mSortClassifiers;
            u.mUseProfileSortClassifiers = user.mUseProfileSortClassifiers;
            u.mNotifyOnForumReply = user.mNotifyOnForumReply;
        }
        public override LibraryProject[] getProjects(string libraryID, string userID)
        {
            return store.Projects(libraryID).Where(p => store.Member(p.iv_urn, userID) != null).Select(p => new LibraryProject
            { iv_name = p.iv_name, iv_libraryID = p.iv_libraryId, iv_description = p.mDescription, iv_urn = p.iv_urn, iv_ProfileURN = p.mProfile }).ToArray();
        }
        public override Project[] getProjects2(string libraryId) { return store.Projects(libraryId).ToArray(); }
        public override Project getProject(string libraryId, string projectname) { return store.Projects(libraryId).FirstOrDefault(p => p.iv_name == projectname); }
        public override ProjectUser getProjectUser(string libraryID, string projectURN, string userAccount) { return store.Member(projectURN, userAccount); }
        public override Profile getProfile(string profileURN) { return store.Seed.Profiles.FirstOrDefault(p => p.iv_urn == profileURN); }
        public override Profile[] getProfiles(string libraryId)
        {
            string id = store.Library(libraryId).iv_libraryId;
            return store.Seed.Profiles.Where(p => p.iv_libraryId == id).ToArray();
        }
        public override string[] getProjectSortClassifiers(string projectURN, string userID)
        {
            var u = store.User(userID);
            if (u != null && !u.mUseProfileSortClassifiers && u.mSortClassifiers != null && u.mSortClassifiers.Length > 0) return u.mSortClassifiers;
            var profile = getProfile(store.Project(projectURN).mProfile);
            return profile == null || profile.mSortClassifiers == null ? new string[0] : profile.mSortClassifiers;
        }
        public override ClassifierCriteria[] getLibraryClassificationCriteria(string libraryID) { return store.Seed.Criteria; }
        public override ClassifierCriteria[] getProfileClassificationCriteria(string libraryId, string projectName)
        {
            var p = store.Projects(libraryId).FirstOrDefault(x => x.iv_name == projectName || x.iv_urn == projectName);
            var profile = p == null ? null : getProfile(p.mProfile);
            return profile != null && profile.mNFRs != null ? profile.mNFRs : store.Seed.Criteria;
        }
        public override string[] getAssetQueryStatuses(string libraryId) { return store.Seed.QueryStatuses; }
        public override string[] getPublishTemplates(string libraryId, string orgGroupName) { return store.Templates.Where(t => t.Complete).Select(t => t.Name).ToArray(); }
        public override ReferenceModel[] getLibraryReferenceModels(string libraryID) { return store.ReferenceModels(libraryID); }
        /// <summary>Takes a project URN or a library id.</summary>
        public override ReferenceModel[] getReferenceModels(string projectURN)
        {
            var p = store.Seed.Projects.FirstOrDefault(x => x.iv_urn == projectURN);
            return store.ReferenceModels(p != null ? p.iv_libraryId : projectURN);
        }
        public override AssetIdentifier[] getAssets(string libraryId, string userId)
        {
            return store.AssetsOf(libraryId).Select(a =>
            {
                var m = new Meta(a, a.Xml);
                return new AssetIdentifier { iv_assetId = a.id, iv_assetName = m.Name, iv_assetVersion = m.Version, iv_description = m.Description, iv_assetType = m.Type, iv_assetState = a.state, iv_lockedBy = a.lockedBy, iv_completingUser = a.completingUser, iv_lastModifiedTime = a.Modified };
            }).ToArray();
        }

        // ---- published assets, tree, subscriptions, licences

        string LibraryOf(string projectURN) { return store.Project(projectURN).iv_libraryId; }

        DisplayAsset Display(Meta m)
        {
            return new DisplayAsset { iv_assetURNString = m.Rec.Urn, iv_assetName = m.Name, iv_assetVersion = m.Version, iv_assetDescription = m.Description, iv_assetId = m.Rec.id, iv_assetSourceName = store.Library(m.Rec.library).iv_libraryName };
        }

        HashSet<string> Subscribed(string libraryId, string user)
        {
            string key = store.Library(libraryId).iv_libraryId + "|" + (user ?? "").ToLowerInvariant();
            HashSet<string> set;
            if (!store.Subscriptions.TryGetValue(key, out set)) store.Subscriptions[key] = set = new HashSet<string>();
            return set;
        }

        PublishedAsset Published(Meta m, string userId)
        {
            Func<XmlElement, string, string> at = Store.Attr;
            return new PublishedAsset
            {
                m_name = m.Name, m_version = m.Version, m_stringURN = m.Rec.Urn, m_overview = m.Overview, m_description = m.Description, m_assetID = m.Rec.id,
                m_functions = m.Functions.Select(f => new AssetFunction { m_name = at(f, "qualifiedName"), m_description = at(f, "description") }).ToArray(),
                m_artifacts = m.Artifacts.Select(a => new AssetArtifact
                {
                    iv_name = at(a, "name"), iv_id = at(a, "id"), iv_description = at(a, "description"), iv_category = at(a, "category"), iv_reference = at(a, "reference") ?? at(a, "name"), iv_action = at(a, "action"),
                    iv_artifactType = at(a, "type") == "by-description" ? 2 : at(a, "type") == "by-reference" ? 3 : 1,
                    iv_isByDescription = at(a, "type") == "by-description", iv_publiclyVisible = true, iv_primaryVisibility = !Store.InternalIds.Contains(at(a, "id"))
                }).ToArray(),
                m_relatedAssets = m.Related.Select(r =>
                {
                    var target = store.Find(m.Rec.library, at(r, "id"));
                    var reference = (at(r, "reference") ?? "").Split(new[] { '/' }, 2);
                    return new RelatedAsset { iv_id = at(r, "id"), iv_name = reference[0], iv_version = reference.Length > 1 ? reference[1] : null, iv_urn = target == null ? null : target.Urn, iv_relType = at(r, "name") };
                }).ToArray(),
                m_assetClassifiers = m.Classifiers.Select(c => new AssetClassifier { iv_name = c[0], iv_valuesAsString = c[1] }).ToArray(),
                iv_isSubscribed = Subscribed(m.Rec.library, userId).Contains(m.Rec.Urn)
            };
        }

        public override PublishedAsset getPublishedAsset(string assetURN, string userId)
        {
            var m = store.PublishedByUrn(assetURN);
            return m == null ? null : Published(m, userId);
        }
        public override PublishedAsset getPublishedAssetById(string libraryId, string assetId, string userId)
        {
            var a = store.Find(libraryId, assetId);
            return a == null || !a.published ? null : Published(new Meta(a, a.PublishedXml), userId);
        }

        /// <summary>One level per sort classifier, in order; leaves hold the assets that carry every sort classifier.</summary>
        public override ClassifiedAssetTree getClassifiedAssetTree(string projectURN, string userID, string[] sortClassifiers)
        {
            var sort = sortClassifiers != null && sortClassifiers.Length > 0 ? sortClassifiers : getProjectSortClassifiers(projectURN, userID);
            var assets = store.Published(LibraryOf(projectURN)).Where(m => sort.Length > 0 && sort.All(c => m.Classifier(c) != null)).ToList();
            return new ClassifiedAssetTree { iv_childNodes = Level(assets, sort, 0) };
        }

        ClassifierNode[] Level(List<Meta> assets, string[] sort, int depth)
        {
            return assets.GroupBy(m => m.Classifier(sort[depth])).OrderBy(g => g.Key, StringComparer.OrdinalIgnoreCase).Select(g =>
            {
                ClassifierNode node = depth + 1 < sort.Length
                    ? (ClassifierNode)new ClassifierIntermediateNode { iv_childNodes = Level(g.ToList(), sort, depth + 1) }
                    : new ClassifierLeafNode { iv_displayAssets = g.OrderBy(m => m.Name).Select(Display).ToArray() };
                node.iv_classifierName = sort[depth];
                node.iv_classifierDisplayValue = node.iv_sClassifierActualValue = g.Key;
                node.iv_classifierActualValueType = "string";
                return node;
            }).ToArray();
        }

        public override DisplayAsset[] getUnclassifiedAssets(string projectURN, string userID)
        {
            var sort = getProjectSortClassifiers(projectURN, userID);
            return store.Published(LibraryOf(projectURN)).Where(m => sort.Length == 0 || sort.Any(c => m.Classifier(c) == null)).Select(Display).ToArray();
        }

        public override DisplayAsset[] getSubscribedAssets(string libraryId, string userID)
        {
            var set = Subscribed(libraryId, userID);
            return store.Published(libraryId).Where(m => set.Contains(m.Rec.Urn)).Select(Display).ToArray();
        }
        public override void registerForNotification(string[] assetURNs, string libraryID, string userID) { Subscribed(libraryID, userID).UnionWith(assetURNs ?? new string[0]); }
        public override void removeUserNotificationRegistration(string[] assetURNs, string libraryID, string userID) { Subscribed(libraryID, userID).ExceptWith(assetURNs ?? new string[0]); }

        public override AssetLicense getAssetLicense(string libraryId, string projecURN, string assetURN)
        {
            AssetLicense l;
            return store.Licences.TryGetValue(projecURN + "|" + assetURN, out l) ? l : null;
        }
        /// <summary>One licence per project and asset: registered, or pending the project manager when the project requires approval.</summary>
        public override AssetLicense acquireAsset(string libraryId, string projecURN, string userID, string assetURN, string comment)
        {
            var existing = getAssetLicense(libraryId, projecURN, assetURN);
            if (existing != null) return existing;
            if (store.PublishedByUrn(assetURN) == null) throw new NotFoundException("Asset " + assetURN + " not found");
            string status = store.Project(projecURN).mAcquisitionApprovalRequired ? "Pending Project Mgr Approval" : "Registered";
            var l = new AssetLicense { m_requester = userID, m_statusName = status, m_assetURN = assetURN, m_licenseURN = store.NewUrn("license"), m_assetLicenseStatus = new AssetLicenseStatus { mName = status } };
            store.Licences[projecURN + "|" + assetURN] = l;
            return l;
        }
        public override DisplayAsset[] getAcquiredAssets(string libraryId, string projecURN)
        {
            return store.Published(libraryId).Where(m => store.Licences.ContainsKey(projecURN + "|" + m.Rec.Urn)).Select(Display).ToArray();
        }

        // ---- searches

        static AssetQueryResultAsset Result(Meta m, int membership)
        {
            return new AssetQueryResultAsset { iv_name = m.Name, iv_version = m.Version, iv_urn = m.Rec.Urn, iv_description = m.Description, iv_membership = membership, iv_assetId = m.Rec.id };
        }

        /// <summary>Assets where at least one token matches one of the given texts, most tokens matched first; membership 1 (a hit).</summary>
        AssetQueryResultAsset[] Search(string projectURN, string query, Func<Meta, IEnumerable<string>> texts)
        {
            var tokens = Store.Tokens(query);
            return store.Published(LibraryOf(projectURN)).Select(m =>
            {
                var t = texts(m).ToList();
                return new { m, hits = tokens.Count(k => t.Any(x => Store.Like(x, k))) };
            }).Where(x => x.hits > 0).OrderByDescending(x => x.hits).ThenBy(x => x.m.Name).Select(x => Result(x.m, 1)).ToArray();
        }

        static IEnumerable<string> Keywords(Meta m) { return new[] { m.Name, m.Description, m.Overview }.Concat(m.Classifiers.Select(c => c[1])); }
        static IEnumerable<string> FunctionNames(Meta m) { return m.Functions.Select(f => Store.Attr(f, "qualifiedName")); }

        public override AssetQueryResultAsset[] getAssetsByName(string query, string projectURN, string userID) { return Search(projectURN, query, m => new[] { m.Name }); }
        public override AssetQueryResultAsset[] getAssetsByKeyword(string query, string projectURN, string userID) { return Search(projectURN, query, Keywords); }
        public override AssetQueryResultAsset[] getAssetsByFunction(string query, string projectURN, string userID) { return Search(projectURN, query, FunctionNames); }
        public override AssetQueryResultAsset[] getMultiSearchAssets(string query, string projectURN) { return Search(projectURN, query, m => Keywords(m).Concat(FunctionNames(m))); }

        static string Short(string qualified) { return qualified == null ? null : qualified.Substring(qualified.LastIndexOf('.') + 1); }

        /// <summary>Does a mapping cite this model element? Empty parts match anything; the model is named by URN or name.</summary>
        bool Cites(XmlElement mapping, string drmURN, string ic, string iface, string function)
        {
            var model = string.IsNullOrEmpty(drmURN) ? null : store.PublishedByUrn(drmURN);
            string drm = Store.Attr(mapping, "DRMName"), f = Store.Attr(mapping, "ICQualifiedFunctionName");
            return (string.IsNullOrEmpty(drmURN) || drm == drmURN || (model != null && drm == model.Name))
                && (string.IsNullOrEmpty(ic) || Store.Attr(mapping, "ICName") == ic)
                && (string.IsNullOrEmpty(iface) || Store.Attr(mapping, "ICInterfaceName") == iface)
                && (string.IsNullOrEmpty(function) || f == function || Short(f) == Short(function));
        }

        static ModelBasedQueryResultAsset ScoredResult(Meta m, int membership, int score)
        {
            return new ModelBasedQueryResultAsset { iv_name = m.Name, iv_version = m.Version, iv_urn = m.Rec.Urn, iv_description = m.Description, iv_membership = membership, iv_assetId = m.Rec.id, iv_score = score };
        }

        /// <summary>Assets whose mappings cite the element; score = best affinity of those mappings.</summary>
        public override ModelBasedQueryResultAsset[] getAssetsByIC(string projectURN, string userID, string drmURN, string icName, string iName, string fName)
        {
            var results = new List<ModelBasedQueryResultAsset>();
            foreach (var m in store.Published(LibraryOf(projectURN)))
            {
                var cited = m.Mappings.Where(x => Cites(x, drmURN, icName, iName, fName)).ToList();
                int a;
                if (cited.Count > 0) results.Add(ScoredResult(m, 1, cited.Max(x => int.TryParse(Store.Attr(x, "affinity"), out a) ? a : 100)));
            }
            return results.OrderByDescending(r => r.iv_score).ToArray();
        }

        // ---- queries

        /// <summary>Membership as the client reads it: 2 = hit and attached to the query, 1 = hit; the attached assets that are
        /// no longer hits follow with 0.</summary>
        static T[] Membership<T>(AssetQuery q, List<T> hits) where T : AssetQueryResultAsset, new()
        {
            var attached = q.iv_attachedAssets ?? new SelectedAsset[0];
            foreach (var r in hits) r.iv_membership = attached.Any(a => a.iv_urn == r.iv_urn) ? 2 : 1;
            return hits.Concat(attached.Where(a => !hits.Any(r => r.iv_urn == a.iv_urn))
                .Select(a => new T { iv_name = a.iv_name, iv_version = a.iv_version, iv_urn = a.iv_urn, iv_description = a.iv_description, iv_assetId = a.iv_assetId, iv_membership = 0 })).ToArray();
        }

        /// <summary>Standard query: the tokens of the name specification over the fields it enables (AND or OR), then the classifier criteria.</summary>
        AssetQueryResultAsset[] Run(StandardQuery q)
        {
            var tokens = Store.Tokens(q.iv_assetNameSpecification);
            bool any = q.iv_queryAssetNames || q.iv_queryAssetDescriptions || q.iv_queryFunctionNames || q.iv_queryFunctionDescriptions || q.iv_queryOverviews || q.iv_queryAllClassifiers || q.iv_queryArtifacts;
            var results = new List<AssetQueryResultAsset>();
            foreach (var m in store.Published(q.iv_libraryID).Where(x => Meets(x, q.iv_NFRs)))
            {
                var texts = new List<string>();
                if (q.iv_queryAssetNames || !any) texts.Add(m.Name);
                if (q.iv_queryAssetDescriptions || !any) texts.Add(m.Description);
                if (q.iv_queryFunctionNames) texts.AddRange(FunctionNames(m));
                if (q.iv_queryFunctionDescriptions) texts.AddRange(m.Functions.Select(f => Store.Attr(f, "description")));
                if (q.iv_queryOverviews) texts.Add(m.Overview);
                if (q.iv_queryAllClassifiers) texts.AddRange(m.Classifiers.Select(c => c[1]));
                if (q.iv_queryArtifacts) texts.AddRange(m.Artifacts.Select(a => Store.Attr(a, "name")));
                int hits = tokens.Count(k => texts.Any(t => Store.Like(t, k)));
                if (tokens.Length == 0 || (q.iv_matchAllTokens ? hits == tokens.Length : hits > 0)) results.Add(Result(m, hits));
            }
            return Membership(q, results.OrderByDescending(r => r.iv_membership).ThenBy(r => r.iv_name).ToList());
        }

        static bool Meets(Meta m, ClassifierCriteria[] criteria)
        {
            foreach (var c in criteria ?? new ClassifierCriteria[0])
            {
                string value = m.Classifier(c.iv_name);
                var e = c as EnumClassifierCriteria;
                var o = c as OrderedClassifierCriteria;
                double v, min, max;
                // An ad-hoc keyword search arrives as a criterion named "keyword": matched as the keyword search matches.
                if (c.iv_name == "keyword" && e != null)
                {
                    if (!Store.Tokens(string.Join(" ", e.iv_selectedValues ?? new string[0])).Any(k => Keywords(m).Any(t => Store.Like(t, k)))) return false;
                    continue;
                }
                if (e != null && e.iv_selectedValues != null && e.iv_selectedValues.Length > 0 && !e.iv_selectedValues.Any(s => Same(s, value))) return false;
                if (o != null && (!string.IsNullOrEmpty(o.iv_minValue) || !string.IsNullOrEmpty(o.iv_maxValue))
                    && (!double.TryParse(value, out v) || (double.TryParse(o.iv_minValue, out min) && v < min) || (double.TryParse(o.iv_maxValue, out max) && v > max))) return false;
            }
            return true;
        }

        /// <summary>Model-based query: assets covering the selected functions; score = covered weight in percent of the total weight.</summary>
        ModelBasedQueryResultAsset[] Run(ModelBasedQuery q)
        {
            var functions = q.iv_functions ?? new SelectedFunction[0];
            int total = functions.Sum(f => Math.Max(f.iv_weight, 1));
            var results = new List<ModelBasedQueryResultAsset>();
            foreach (var m in store.Published(q.iv_libraryID).Where(x => Meets(x, q.iv_NFRs)))
            {
                var covered = functions.Where(f => m.Mappings.Any(x => Cites(x, f.iv_DRMURN ?? (q.iv_drm == null ? null : q.iv_drm.iv_urn), f.iv_icname, f.iv_interfaceName, f.iv_name))).ToList();
                if (covered.Count > 0) results.Add(ScoredResult(m, covered.Count, covered.Sum(f => Math.Max(f.iv_weight, 1)) * 100 / total));
            }
            return Membership(q, results.OrderByDescending(r => r.iv_score).ThenBy(r => r.iv_name).ToList());
        }

        public override AssetQueryResultAsset[] runTransientStandardQuery(StandardQuery externalTAQ) { return Run(externalTAQ); }
        public override ModelBasedQueryResultAsset[] runTransientModelBasedQuery(ModelBasedQuery externalTCS) { return Run(externalTCS); }

        T Query<T>(AssetQueryIdentifier iden) where T : AssetQuery
        {
            AssetQuery q;
            if (iden == null || !store.Queries.TryGetValue(iden.iv_urn ?? "", out q) || !(q is T)) throw new NotFoundException("Query " + (iden == null ? null : iden.iv_urn) + " not found");
            return (T)q;
        }

        void CheckName(AssetQuery q, string name)
        {
            if (store.Queries.Values.Any(x => x != q && x.GetType() == q.GetType() && x.iv_projectNAme == q.iv_projectNAme && Same(x.iv_userID, q.iv_userID) && x.iv_name == name))
                throw new DuplicateException("A query named " + name + " already exists");
        }

        string Create(AssetQuery q, string kind)
        {
            CheckName(q, q.iv_name);
            q.iv_urn = store.NewUrn(kind);
            if (q.iv_statusName == null) q.iv_statusName = store.Seed.QueryStatuses.FirstOrDefault();
            q.iv_createdDate = q.iv_lastModifiedDate = Store.Now();
            store.Queries[q.iv_urn] = q;
            return q.iv_urn;
        }

        /// <summary>What a query's hits rest on: criteria (name and chosen values), words and fields, functions.</summary>
        static string Spec(AssetQuery q)
        {
            var s = q as StandardQuery;
            var f = q as ModelBasedQuery;
            var parts = (q.iv_NFRs ?? new ClassifierCriteria[0]).Select(c => c.iv_name + "=" + (c is EnumClassifierCriteria ? string.Join(",", ((EnumClassifierCriteria)c).iv_selectedValues ?? new string[0])
                : c is OrderedClassifierCriteria ? ((OrderedClassifierCriteria)c).iv_minValue + ".." + ((OrderedClassifierCriteria)c).iv_maxValue : ""));
            if (s != null) parts = parts.Concat(new object[] { s.iv_assetNameSpecification, s.iv_queryAssetNames, s.iv_queryAssetDescriptions, s.iv_queryFunctionNames, s.iv_queryFunctionDescriptions,
                s.iv_queryOverviews, s.iv_queryAllClassifiers, s.iv_queryArtifacts, s.iv_matchAllTokens }.Select(x => Convert.ToString(x)));
            if (f != null) parts = parts.Concat((f.iv_functions ?? new SelectedFunction[0]).Select(x => x.iv_DRMURN + "|" + x.iv_icname + "|" + x.iv_interfaceName + "|" + x.iv_name + "|" + x.iv_weight));
            return string.Join("\n", parts);
        }

        /// <summary>Stores the query; answers whether its search specification changed.</summary>
        bool Update(AssetQuery q)
        {
            var old = Query<AssetQuery>(new AssetQueryIdentifier { iv_urn = q.iv_urn });
            if (old.GetType() != q.GetType()) throw new NotFoundException("Query " + q.iv_urn + " not found");
            CheckName(old, q.iv_name);
            q.iv_createdDate = old.iv_createdDate;
            q.iv_lastModifiedDate = Store.Now();
            store.Queries[q.iv_urn] = q;
            return Spec(old) != Spec(q);
        }

        public override string createStandardQuery(StandardQuery externalTAQ) { return Create(externalTAQ, "TAQ"); }
        public override string createModelBasedQuery(ModelBasedQuery externalTCS) { return Create(externalTCS, "TCS"); }
        public override bool updateStandardQuery(StandardQuery externalTAQ) { return Update(externalTAQ); }
        public override bool updateModelBasedQuery(ModelBasedQuery externalTCS) { return Update(externalTCS); }
        public override StandardQuery getStandardQuery(AssetQueryIdentifier iden) { return Query<StandardQuery>(iden); }
        public override ModelBasedQuery getModelBasedQuery(AssetQueryIdentifier iden) { return Query<ModelBasedQuery>(iden); }
        public override AssetQueryResultAsset[] getStandardQueryResult(AssetQueryIdentifier externalTAQ) { return Run(Query<StandardQuery>(externalTAQ)); }
        public override ModelBasedQueryResultAsset[] getModelBasedQueryResult(AssetQueryIdentifier externalTCS) { return Run(Query<ModelBasedQuery>(externalTCS)); }
        public override void deleteAssetQuery(AssetQueryIdentifier iden)
        {
            store.Queries.Remove(Query<AssetQuery>(iden).iv_urn);
            store.Notes.Remove(iden.iv_urn);
        }
        public override void renameAssetQuery(AssetQueryIdentifier iden)
        {
            var q = Query<AssetQuery>(iden);
            CheckName(q, iden.iv_name);
            q.iv_name = iden.iv_name;
            q.iv_lastModifiedDate = Store.Now();
        }
        public override Note[] getAssetQueryNotes(AssetQueryIdentifier iden)
        {
            List<Note> notes;
            return store.Notes.TryGetValue(Query<AssetQuery>(iden).iv_urn, out notes) ? notes.ToArray() : new Note[0];
        }
        public override void addNotesToAssetQuery(AssetQueryIdentifier iden, Note[] notes)
        {
            string urn = Query<AssetQuery>(iden).iv_urn;
            if (!store.Notes.ContainsKey(urn)) store.Notes[urn] = new List<Note>();
            store.Notes[urn].AddRange(notes ?? new Note[0]);
        }

        IEnumerable<T> Queries<T>(string projectURN, string userID) where T : AssetQuery
        {
            return store.Queries.Values.OfType<T>().Where(q => q.iv_projectNAme == projectURN && Same(q.iv_userID, userID)).OrderBy(q => q.iv_name);
        }

        static T Identify<T>(AssetQuery q) where T : AssetQueryIdentifier, new()
        {
            return new T { iv_urn = q.iv_urn, iv_name = q.iv_name, iv_userID = q.iv_userID, iv_libraryID = q.iv_libraryID, iv_projectName = q.iv_projectNAme, iv_type = q is StandardQuery ? "TAQ" : "TCS", isNeedRerun = q.isNeedRerun, iv_subscribed = q.iv_subscribed };
        }

        static ResultAssetQuery Found(AssetQuery q)
        {
            var r = Identify<ResultAssetQuery>(q);
            r.iv_description = q.iv_description;
            r.iv_createdDate = q.iv_createdDate;
            r.iv_modifiedDate = q.iv_lastModifiedDate;
            return r;
        }

        public override AssetQueryIdentifier[] getStandardQueries(string projectURN, string userID) { return Queries<StandardQuery>(projectURN, userID).Select(Identify<AssetQueryIdentifier>).ToArray(); }
        public override AssetQueryIdentifier[] getModelBasedQueries(string projectURN, string userID) { return Queries<ModelBasedQuery>(projectURN, userID).Select(Identify<AssetQueryIdentifier>).ToArray(); }
        public override ResultAssetQuery[] getStandardQueriesByName(string searchString, string projectURN, string userID) { return Queries<StandardQuery>(projectURN, userID).Where(q => Store.Like(q.iv_name, searchString)).Select(Found).ToArray(); }
        public override ResultAssetQuery[] getModelBasedQueriesByName(string searchString, string projectURN, string userID) { return Queries<ModelBasedQuery>(projectURN, userID).Where(q => Store.Like(q.iv_name, searchString)).Select(Found).ToArray(); }

        /// <summary>Records the event (an artifact launched, …): who, which asset and artifact (its properties), when.</summary>
        public override void notifyListeners(Event @event)
        {
            if (@event.iv_userId == null) @event.iv_userId = store.SessionUser;
            if (@event.iv_timestamp == null) @event.iv_timestamp = new LLDate { iv_timeInMillis = Store.Now() };
            store.Events.Add(@event);
        }

        // ---- operations no job calls

        public override bool updateGroup(OrgGroup og, string requestorURN) { throw NotSupported("updateGroup"); }
        public override string createGroup(OrgGroup og, string requestorURN) { throw NotSupported("createGroup"); }
        public override bool updateProject(Project project, string requestorURN) { throw NotSupported("updateProject"); }
        public override string createUser(User user, string requestorURN) { throw NotSupported("createUser"); }
        public override string createProject(Project project, string requestorURN) { throw NotSupported("createProject"); }
        public override AssetView[] getAssetViews(string libraryId) { throw NotSupported("getAssetViews"); }
        public override OrgGroup getOrganizationalGroup(string libraryId, string groupname) { throw NotSupported("getOrganizationalGroup"); }
        public override OrgGroup[] getOrganizationalGroups(string libraryId) { throw NotSupported("getOrganizationalGroups"); }
        public override void removeListener(string libraryId, int listenerId) { throw NotSupported("removeListener"); }
        public override int registerListener(string libraryId, string[] propertyKeys, string[] propertyValues, EventFilter eventFilter, int retryAttemptsAllowed) { throw NotSupported("registerListener"); }
        public override string[] validatePublishTemplate(string libraryId, string publishTemplate) { throw NotSupported("validatePublishTemplate"); }
        public override void setProperties(Properties properties) { throw NotSupported("setProperties"); }
    }
}
