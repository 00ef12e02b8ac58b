// Server stand-in: the AssetSourceClientAPI service (part-010 skeleton): authoring assets, locks, artifacts, publishing.
using System;
using System.Linq;
using System.Xml;
using com.selrorex.assetsource.stubs.AssetSourceClientAPI;
using NotFoundException = com.selrorex.external.NotFoundException;
using DuplicateException = com.selrorex.external.DuplicateException;
using AssetLockingException = com.selrorex.external.assetsource.AssetLockingException;
using AssetStateException = com.selrorex.external.assetsource.AssetStateException;
using PublishTemplateValidationException = com.selrorex.external.assetsource.PublishTemplateValidationException;
using NotAllowedOperationException = com.selrorex.external.library.NotAllowedOperationException;

namespace ServerStandIn
{
    public class AssetSourceService : AssetSourceClientAPI
    {
        readonly Store store;
        public AssetSourceService(Store store) { this.store = store; }

        static Exception NotSupported(string name) { return new NotSupportedException(name + " is not supported"); }
        static bool Same(string a, string b) { return string.Equals(a, b, StringComparison.OrdinalIgnoreCase); }

        AssetIdentifier Identify(AssetRec a)
        {
            var m = new Meta(a, a.Xml);
            return new AssetIdentifier { iv_assetId = a.id, iv_assetName = m.Name, iv_assetVersion = m.Version, iv_description = m.Description, iv_assetType = m.Type, iv_assetState = a.state, iv_lockedBy = a.lockedBy, iv_completingUser = a.completingUser, iv_lastModifiedTime = a.Modified };
        }

        AssetIdentifier[] Identify(string assetSourceId, Func<AssetRec, bool> filter) { return store.AssetsOf(assetSourceId).Where(filter).Select(Identify).ToArray(); }

        static ArtifactInfo Info(ArtifactRec f)
        {
            return new ArtifactInfo { artifactId = f.id, name = f.name, creationTime = f.Created, lastModifiedTime = f.Modified, contentType = new ContentType { iv_contentType = f.contentType } };
        }

        /// <summary>Writes need the lock holder or no lock.</summary>
        AssetRec Writable(string assetSourceId, string assetId, string user)
        {
            var a = store.Get(assetSourceId, assetId);
            if (a.lockedBy != null && !Same(a.lockedBy, user)) throw new AssetLockingException("Asset " + assetId + " is locked by " + a.lockedBy);
            return a;
        }

        AssetRec Editable(string assetSourceId, string assetId, string user)
        {
            var a = Writable(assetSourceId, assetId, user);
            if (a.state == "readonly") throw new AssetStateException("Asset " + assetId + " is read-only");
            return a;
        }

        static string IdOf(string asset) { return Store.Parse(asset).GetAttribute("id"); }

        /// <summary>Artifacts of an asset not added yet (the capture wizard stores them first) wait here for addAsset.</summary>
        readonly System.Collections.Generic.Dictionary<string, AssetRec> pending = new System.Collections.Generic.Dictionary<string, AssetRec>();
        AssetRec ArtifactOwner(string assetSourceId, string assetId)
        {
            AssetRec a;
            if (store.Find(assetSourceId, assetId) != null || assetId == null) return Writable(assetSourceId, assetId, store.SessionUser);
            if (!pending.TryGetValue(assetId, out a)) pending[assetId] = a = new AssetRec { id = assetId, library = store.Library(assetSourceId).iv_libraryId };
            return a;
        }

        // ---- assets

        public override AssetSourceIdentifier getAssetSource(string assetSourceId)
        {
            var lib = store.Library(assetSourceId);
            return new AssetSourceIdentifier { iv_id = lib.iv_libraryId, iv_libraryId = lib.iv_libraryId, iv_name = lib.iv_libraryName, iv_description = lib.iv_libraryName };
        }
        public override string getAsset(string assetSourceId, string assetId)
        {
            var a = store.Find(assetSourceId, assetId);
            return a == null ? null : a.Xml;
        }
        public override AssetIdentifier getAssetIdentifier(string assetSourceId, string assetId)
        {
            var a = store.Find(assetSourceId, assetId);
            return a == null ? null : Identify(a);
        }
        public override AssetIdentifier[] getAssets(string assetSourceId, string assetName, string assetVersion)
        {
            return Identify(assetSourceId, a => { var m = new Meta(a, a.Xml); return (assetName == null || m.Name == assetName) && (assetVersion == null || m.Version == assetVersion); });
        }
        public override AssetIdentifier[] getAssetsByType(string assetSourceId, string assetTypeDefinitionName, string[] states)
        {
            return Identify(assetSourceId, a => Same(new Meta(a, a.Xml).Type, assetTypeDefinitionName) && (states == null || states.Contains(a.state)));
        }
        public override AssetIdentifier[] getAssetsLockedBy(string assetSourceId, string userId) { return Identify(assetSourceId, a => Same(a.lockedBy, userId)); }
        public override AssetIdentifier[] getAssetsChangedBy(string assetSourceId, string userId) { return Identify(assetSourceId, a => a.Changes.Any(c => Same(c.iv_userId, userId))); }
        public override AssetIdentifier[] getAssetsCompletedBy(string assetSourceId, string completingUserId) { return Identify(assetSourceId, a => Same(a.completingUser, completingUserId)); }
        public override AssetIdentifier[] getCompleteAssets(string assetSourceId) { return Identify(assetSourceId, a => a.completingUser != null); }
        public override AssetChange[] getChanges(string assetSourceId, string assetId, LLDate time)
        {
            return store.Get(assetSourceId, assetId).Changes.Where(c => time == null || c.iv_time >= time.iv_timeInMillis).ToArray();
        }

        /// <summary>The asset XML is kept verbatim under its id attribute.</summary>
        public override void addAsset(string assetSourceId, string asset, string userId, string note, bool lockAsset1)
        {
            string id = IdOf(asset);
            if (string.IsNullOrEmpty(id)) throw new InvalidOperationException("The asset has no id");
            if (store.Assets.ContainsKey(id)) throw new DuplicateException("Asset " + id + " already exists");
            var a = new AssetRec { id = id, library = store.Library(assetSourceId).iv_libraryId, Xml = asset, lockedBy = lockAsset1 ? userId : null };
            AssetRec p;
            if (pending.TryGetValue(id, out p)) { a.Artifacts = p.Artifacts; a.Changes = p.Changes; pending.Remove(id); }
            store.Assets[id] = a;
            store.Log(a, userId, "add", note);
        }
        public override void updateAsset(string assetSourceId, string asset, string userId, string note)
        {
            var a = Editable(assetSourceId, IdOf(asset), userId);
            a.Xml = asset;
            store.Log(a, userId, "update", note);
        }
        public override void checkinAsset(string assetSourceId, string asset, string userId, string note)
        {
            updateAsset(assetSourceId, asset, userId, note);
            store.Get(assetSourceId, IdOf(asset)).lockedBy = null;
        }
        public override string checkOutAsset(string assetSourceId, string assetId, string userId)
        {
            lockAsset(assetSourceId, assetId, userId);
            return getAsset(assetSourceId, assetId);
        }
        public override void removeAsset(string assetSourceId, string assetId, string userId, string note)
        {
            store.Assets.Remove(Writable(assetSourceId, assetId, userId).id);
        }

        public override void lockAsset(string assetSourceId, string assetId, string userId)
        {
            var a = Editable(assetSourceId, assetId, userId);
            a.lockedBy = userId;
            store.Log(a, userId, "lock", null);
        }
        public override void unlockAsset(string assetSourceId, string assetId, string userId)
        {
            var a = Writable(assetSourceId, assetId, userId);
            a.lockedBy = null;
            store.Log(a, userId, "unlock", null);
        }
        public override void transferLock(string assetSourceId, string assetId, string sourceUserId, string targetUserId)
        {
            Writable(assetSourceId, assetId, sourceUserId).lockedBy = targetUserId;
        }

        /// <summary>Publishes the asset (its current XML becomes the published one) and unlocks it. Only a Cataloger may;
        /// the asset needs a name and a version, and a publish template given must be well-formed XML.</summary>
        public override void markPublishReady(string assetSourceId, string assetId, string publishTemplate, string userId, string publishNote)
        {
            var a = Writable(assetSourceId, assetId, userId);
            if (!store.HasRole(a.library, userId, "Cataloger")) throw new NotAllowedOperationException("User " + userId + " may not publish assets");
            var m = new Meta(a, a.Xml);
            if (string.IsNullOrEmpty(m.Name) || string.IsNullOrEmpty(m.Version)) throw new PublishTemplateValidationException("Asset " + assetId + " needs a name and a version");
            try { if (!string.IsNullOrEmpty(publishTemplate)) Store.Parse(publishTemplate); }
            catch (XmlException e) { throw new PublishTemplateValidationException("The publish template is not valid: " + e.Message); }
            a.completingUser = userId;
            a.lockedBy = null;
            a.published = true;
            a.PublishedXml = a.Xml;
            store.Log(a, userId, "publish", publishNote);
        }
        public override void checkinAssetPublishReady(string assetSourceId, string asset, string userId, string changeNote, string publishTemplate, string publishNote)
        {
            updateAsset(assetSourceId, asset, userId, changeNote);
            markPublishReady(assetSourceId, IdOf(asset), publishTemplate, userId, publishNote);
        }

        /// <summary>Ids of by-value artifacts the asset names but whose content is not stored.</summary>
        string[] Missing(AssetRec a, string asset)
        {
            return Store.Elements(Store.Parse(asset), "artifact")
                .Where(e => e.HasAttribute("id") && (Store.Attr(e, "type") ?? "by-value") == "by-value")
                .Select(e => e.GetAttribute("id")).Where(id => a == null || a.Artifact(id) == null || a.Artifact(id).Content == null).Distinct().ToArray();
        }
        public override string[] validateArtifacts(string assetSourceId, string assetId)
        {
            var a = store.Get(assetSourceId, assetId);
            return Missing(a, a.Xml);
        }
        public override string[] validateArtifactsForAsset(string assetSourceId, string asset) { return Missing(store.Find(assetSourceId, IdOf(asset)), asset); }

        // ---- artifacts

        public override ArtifactInfo[] getArtifactInfos(string assetSourceId, string assetId) { return store.Get(assetSourceId, assetId).Artifacts.Select(Info).ToArray(); }
        public override ArtifactInfo getArtifactInfo(string assetSourceId, string assetId, string artifactId)
        {
            var a = store.Find(assetSourceId, assetId);
            var f = a == null ? null : a.Artifact(artifactId);
            return f == null ? null : Info(f);
        }
        /// <summary>[file name, content type, base64 content], or nil for an unknown artifact.</summary>
        public override string[] getArtifact(string assetSourceId, string assetId, string artifactId)
        {
            var a = store.Find(assetSourceId, assetId);
            var f = a == null ? null : a.Artifact(artifactId);
            return f == null || f.Content == null ? null : new[] { f.name, f.contentType, Convert.ToBase64String(f.Content) };
        }

        ArtifactRec Register(AssetRec a, ArtifactRec f, string artifactId, ContentType contentType, string fileName, string change)
        {
            if (f == null) a.Artifacts.Add(f = new ArtifactRec { id = artifactId, Created = Store.Now() });
            f.name = fileName;
            f.contentType = contentType == null ? null : contentType.iv_contentType;
            f.Modified = Store.Now();
            store.Log(a, store.SessionUser, change, artifactId);
            return f;
        }

        /// <summary>Registers a new artifact (content comes with Add_Artifact).</summary>
        public override ArtifactOutputStream addArtifact(string assetSourceId, string assetId, string artifactId, ContentType contentType, string fileName)
        {
            var a = ArtifactOwner(assetSourceId, assetId);
            if (a.Artifact(artifactId) != null) throw new DuplicateException("Artifact " + artifactId + " already exists");
            return new ArtifactOutputStream { iv_theArtifactInfo = Info(Register(a, null, artifactId, contentType, fileName, "addArtifact")) };
        }
        public override ArtifactOutputStream updateArtifact(string assetSourceId, string assetId, string artifactId, ContentType contentType, string fileName)
        {
            var a = Writable(assetSourceId, assetId, store.SessionUser);
            var f = a.Artifact(artifactId);
            if (f == null) throw new NotFoundException("Artifact " + artifactId + " not found");
            return new ArtifactOutputStream { iv_theArtifactInfo = Info(Register(a, f, artifactId, contentType, fileName, "updateArtifact")) };
        }
        public override void Add_Artifact(string assetSourceId, string assetId, string artifactId, ContentType contentType, string fileName, string content)
        {
            var a = ArtifactOwner(assetSourceId, assetId);
            Register(a, a.Artifact(artifactId), artifactId, contentType, fileName, "addArtifact").Content = Convert.FromBase64String(content ?? "");
        }
        public override void Update_Artifact(string assetSourceId, string assetId, string artifactId, ContentType contentType, string fileName, string content)
        {
            var a = Writable(assetSourceId, assetId, store.SessionUser);
            var f = a.Artifact(artifactId);
            if (f == null) throw new NotFoundException("Artifact " + artifactId + " not found");
            Register(a, f, artifactId, contentType, fileName, "updateArtifact").Content = Convert.FromBase64String(content ?? "");
        }
        public override void removeArtifact(string assetSourceId, string assetId, string artifactId)
        {
            var a = Writable(assetSourceId, assetId, store.SessionUser);
            if (a.Artifacts.RemoveAll(f => f.id == artifactId) > 0) store.Log(a, store.SessionUser, "removeArtifact", artifactId);
        }
        public override void copyArtifacts(string assetSourceId, string sourceAssetId, string targetAssetId)
        {
            var target = Writable(assetSourceId, targetAssetId, store.SessionUser);
            foreach (var f in store.Get(assetSourceId, sourceAssetId).Artifacts)
            {
                target.Artifacts.RemoveAll(x => x.id == f.id);
                target.Artifacts.Add(new ArtifactRec { id = f.id, name = f.name, contentType = f.contentType, Content = f.Content, Created = f.Created, Modified = Store.Now() });
            }
            store.Log(target, store.SessionUser, "copyArtifacts", sourceAssetId);
        }

        // ---- operations no job calls

        public override bool validateRelationship(string assetSourceId, string sourceAssetId, string targetAssetId, string relationshipName) { throw NotSupported("validateRelationship"); }
        public override AssetIdentifier[] getIncompleteAssets(string assetSourceId) { throw NotSupported("getIncompleteAssets"); }
        public override void removeExternalListener(string assetSourceId, int id) { throw NotSupported("removeExternalListener"); }
        public override int registerExternalListener(string assetSourceId, string[] propertyKeys, string[] propertyValues) { throw NotSupported("registerExternalListener"); }
        public override AssetIdentifier[] getAssets2(string assetSourceId, string assetStereotypeName, string[] states, string searchString) { throw NotSupported("getAssets2"); }
    }
}
