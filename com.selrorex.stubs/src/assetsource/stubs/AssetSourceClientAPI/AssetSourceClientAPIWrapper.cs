/*
 * Converts asset-source data between the SOAP stub types in this namespace and the model types in
 * com.selrorex.external.assetsource and com.selrorex.common. Encode methods build stub objects
 * from model objects, and Decode methods go the other way, copying field by field. The collection
 * variants turn a java.util.Collection into a stub array, or a stub array into a
 * java.util.ArrayList, and hand each element to the single-item converter. Nested values go
 * through their own helpers, so DecodeArtifactInfo relies on DecodeContentType and
 * EncodeArtifactInfo relies on EncodeContentType. Every conversion method is static and reads or
 * writes no field, so calls are independent of each other.
 */
using System;
using System.Collections;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace com.selrorex.assetsource.stubs.AssetSourceClientAPI
{
        public class AssetSourceClientAPIWrapper
        {
            private static com.selrorex.common.logging.Logger logger;

            public AssetSourceClientAPIWrapper()
            {
            }

            /// <summary>
            /// Copies the eight string fields one to one and returns null for a null input. The
            /// stub's iv_lastModifiedTime is not assigned here, so it keeps its type's default
            /// value.
            /// </summary>
            public static com.selrorex.assetsource.stubs.AssetSourceClientAPI.AssetIdentifier EncodeAssetIdentifier(com.selrorex.external.assetsource.AssetIdentifier src)
            {
                if (src == null) return null;
                com.selrorex.assetsource.stubs.AssetSourceClientAPI.AssetIdentifier ai = new com.selrorex.assetsource.stubs.AssetSourceClientAPI.AssetIdentifier();
                ai.iv_assetName = src.iv_assetName;
                ai.iv_assetVersion = src.iv_assetVersion;
                ai.iv_assetId = src.iv_assetId;
                ai.iv_assetState = src.iv_assetState;
                ai.iv_lockedBy = src.iv_lockedBy;
                ai.iv_description = src.iv_description;
                ai.iv_assetType = src.iv_assetType;
                ai.iv_completingUser = src.iv_completingUser;
                return ai;
            }

            /// <summary>
            /// Sizes the result array from size() before iterating, then fills it in iterator
            /// order, so entry i is the i-th element the iterator returns. An empty collection
            /// gives an empty array, and null gives null.
            /// </summary>
            public static com.selrorex.assetsource.stubs.AssetSourceClientAPI.AssetIdentifier[] EncodeAssetIdentifiers(java.util.Collection src)
            {
                if (src == null) return null;
                int sz = src.size();
                // A negative size would make the array allocation throw OverflowException, so this
                // path raises the Java-style exception instead.
                if (sz < 0)
                    throw new java.lang.NegativeArraySizeException();
                com.selrorex.assetsource.stubs.AssetSourceClientAPI.AssetIdentifier[] ais = new com.selrorex.assetsource.stubs.AssetSourceClientAPI.AssetIdentifier[sz];
                int i = 0;
                for (java.util.Iterator it = src.iterator(); it.hasNext(); )
                {
                    // Each element must be an external AssetIdentifier or null, or the cast throws
                    // InvalidCastException; null elements become null array entries through the
                    // encoder's null check.
                    ais[i] = EncodeAssetIdentifier((com.selrorex.external.assetsource.AssetIdentifier)it.next());
                    i++;
                }
                return ais;
            }

            /// <summary>
            /// Returns null for a null reference and also for a stub that carries no data, so an
            /// empty element in a response reads as an absent identifier.
            /// </summary>
            public static com.selrorex.external.assetsource.AssetIdentifier DecodeAssetIdentifier(com.selrorex.assetsource.stubs.AssetSourceClientAPI.AssetIdentifier src)
            {
                if (src == null) return null;
                // For example, a stub whose strings are all null and whose iv_lastModifiedTime is
                // 0 gives null. The same stub with only iv_assetState set is converted.
                if (src.iv_assetName == null && src.iv_assetVersion == null && src.iv_assetId == null && src.iv_assetState == null && src.iv_lockedBy == null && src.iv_description == null && src.iv_assetType == null && src.iv_completingUser == null && src.iv_lastModifiedTime <= 0)
                    return null;
                com.selrorex.external.assetsource.AssetIdentifier ai = new com.selrorex.external.assetsource.AssetIdentifier();
                ai.iv_assetName = src.iv_assetName;
                ai.iv_assetVersion = src.iv_assetVersion;
                ai.iv_assetId = src.iv_assetId;
                ai.iv_assetState = src.iv_assetState;
                ai.iv_lockedBy = src.iv_lockedBy;
                ai.iv_description = src.iv_description;
                ai.iv_assetType = src.iv_assetType;
                ai.iv_completingUser = src.iv_completingUser;
                // The timestamp is copied unchanged, including values of 0 or below when some
                // string field is set.
                ai.iv_lastModifiedTime = src.iv_lastModifiedTime;
                return ai;
            }

            /// <summary>
            /// A null array yields an empty ArrayList, not null, so callers can iterate the result
            /// without a check. Output order follows array order.
            /// </summary>
            public static java.util.Collection DecodeAssetIdentifiers(System.Object[] src)
            {
                if (src == null) return new java.util.ArrayList();
                com.selrorex.assetsource.stubs.AssetSourceClientAPI.AssetIdentifier identifier;
                java.util.Collection ais = new java.util.ArrayList();
                for (int i = 0; i < src.Length; i++)
                {
                    // Elements are typed as object; each must be a stub AssetIdentifier or null,
                    // or the cast throws InvalidCastException.
                    identifier = (com.selrorex.assetsource.stubs.AssetSourceClientAPI.AssetIdentifier)src[i];
                    // Null results, from null entries or empty stubs, are still added, so the list
                    // size always equals src.Length.
                    ais.add(DecodeAssetIdentifier(identifier));
                }
                return ais;
            }

            public static com.selrorex.external.assetsource.AssetSourceIdentifier DecodeAssetSourceIdentifier(com.selrorex.assetsource.stubs.AssetSourceClientAPI.AssetSourceIdentifier src)
            {
                // src must be non-null because its fields are read without a check. The four
                // values go to the model constructor in the order name, id, libraryId,
                // description.
                return new com.selrorex.external.assetsource.AssetSourceIdentifier(src.iv_name, src.iv_id, src.iv_libraryId, src.iv_description);
            }

            public static com.selrorex.assetsource.stubs.AssetSourceClientAPI.AssetSourceIdentifier EncodeAssetSourceIdentifier(com.selrorex.external.assetsource.AssetSourceIdentifier src)
            {
                // Same four fields as the decoder, assigned to the stub's public fields; src must
                // be non-null.
                com.selrorex.assetsource.stubs.AssetSourceClientAPI.AssetSourceIdentifier asi = new com.selrorex.assetsource.stubs.AssetSourceClientAPI.AssetSourceIdentifier();
                asi.iv_name = src.iv_name;
                asi.iv_id = src.iv_id;
                asi.iv_libraryId = src.iv_libraryId;
                asi.iv_description = src.iv_description;
                return asi;
            }

            public static com.selrorex.external.assetsource.ArtifactInfo DecodeArtifactInfo(com.selrorex.assetsource.stubs.AssetSourceClientAPI.ArtifactInfo src)
            {
                if (src == null) return null;
                // A stub with no name, id or content type and no positive timestamp counts as
                // absent and decodes to null.
                if (src.artifactId == null && src.contentType == null && src.creationTime <= 0 && src.lastModifiedTime <= 0 && src.name == null)
                    return null;
                // Each timestamp becomes a java.util.Date in epoch milliseconds only when
                // positive. For example, creationTime 0 with lastModifiedTime 1000 gives a null
                // creation date and a date one second after the epoch.
                return new com.selrorex.external.assetsource.ArtifactInfo(src.name, DecodeContentType(src.contentType), ((src.creationTime > 0) ? new java.util.Date(src.creationTime) : null), ((src.lastModifiedTime > 0) ? new java.util.Date(src.lastModifiedTime) : null), src.artifactId);
            }

            public static com.selrorex.assetsource.stubs.AssetSourceClientAPI.ArtifactInfo EncodeArtifactInfo(com.selrorex.external.assetsource.ArtifactInfo src)
            {
                if (src == null) return null;
                com.selrorex.assetsource.stubs.AssetSourceClientAPI.ArtifactInfo ai = new com.selrorex.assetsource.stubs.AssetSourceClientAPI.ArtifactInfo();
                ai.name = src.getName();
                // EncodeContentType maps a null content type to a null stub field, so it needs no
                // separate check here.
                ai.contentType = EncodeContentType(src.getContentType());
                ai.artifactId = src.getArtifactId();
                ai.creationTime = src.getCreationTime();
                ai.lastModifiedTime = src.getLastModifiedTime();
                return ai;
            }

            /// <summary>
            /// Follows the same allocate-then-fill pattern as EncodeAssetIdentifiers, with the same
            /// negative-size exception and the same per-element cast rule.
            /// </summary>
            public static com.selrorex.assetsource.stubs.AssetSourceClientAPI.ArtifactInfo[] EncodeArtifactInfos(java.util.Collection src)
            {
                if (src == null) return null;
                int sz = src.size();
                if (sz < 0)
                    throw new java.lang.NegativeArraySizeException();
                com.selrorex.assetsource.stubs.AssetSourceClientAPI.ArtifactInfo[] ais = new com.selrorex.assetsource.stubs.AssetSourceClientAPI.ArtifactInfo[sz];
                int i = 0;
                for (
                      java.util.Iterator it = src.iterator();
                         it.hasNext(); 
                     )
                {
                    // Elements must be external ArtifactInfo objects; a null element becomes a
                    // null entry.
                    ais[i] = EncodeArtifactInfo((com.selrorex.external.assetsource.ArtifactInfo)it.next());
                    i++;
                }
                return ais;
            }

            public static com.selrorex.external.assetsource.AssetChange DecodeAssetChange(com.selrorex.assetsource.stubs.AssetSourceClientAPI.AssetChange ac)
            {
                // There is no empty-stub check here, so a stub with every field unset still yields
                // a non-null AssetChange.
                if (ac == null) return null;
                com.selrorex.external.assetsource.AssetChange aChg = new com.selrorex.external.assetsource.AssetChange();
                aChg.iv_assetId = ac.iv_assetId;
                aChg.iv_delta = ac.iv_delta;
                aChg.iv_note = ac.iv_note;
                aChg.iv_time = ac.iv_time;
                aChg.iv_type = ac.iv_type;
                aChg.iv_userId = ac.iv_userId;
                return aChg;
            }

            public static com.selrorex.assetsource.stubs.AssetSourceClientAPI.AssetChange EncodeAssetChange(com.selrorex.external.assetsource.AssetChange ac)
            {
                // Mirrors DecodeAssetChange over the same six fields; only a null reference maps
                // to null.
                if (ac == null) return null;
                com.selrorex.assetsource.stubs.AssetSourceClientAPI.AssetChange aChg = new com.selrorex.assetsource.stubs.AssetSourceClientAPI.AssetChange();
                aChg.iv_assetId = ac.iv_assetId;
                aChg.iv_delta = ac.iv_delta;
                aChg.iv_note = ac.iv_note;
                aChg.iv_time = ac.iv_time;
                aChg.iv_type = ac.iv_type;
                aChg.iv_userId = ac.iv_userId;
                return aChg;
            }

            /// <summary>
            /// Uses the same pattern as the other collection encoders; each element must be an
            /// external AssetChange or null.
            /// </summary>
            public static com.selrorex.assetsource.stubs.AssetSourceClientAPI.AssetChange[] EncodeAssetChanges(java.util.Collection src)
            {
                if (src == null) return null;
                int sz = src.size();
                if (sz < 0)
                    throw new java.lang.NegativeArraySizeException();
                com.selrorex.assetsource.stubs.AssetSourceClientAPI.AssetChange[] ais = new com.selrorex.assetsource.stubs.AssetSourceClientAPI.AssetChange[sz];
                int i = 0;
                for (java.util.Iterator it = src.iterator(); it.hasNext(); )
                {
                    ais[i] = EncodeAssetChange((com.selrorex.external.assetsource.AssetChange)it.next());
                    i++;
                }
                return ais;
            }

            public static com.selrorex.assetsource.stubs.AssetSourceClientAPI.ContentType EncodeContentType(com.selrorex.common.ContentType src)
            {
                if (src == null) return null;
                // Wraps the single content-type string; null in gives null out.
                com.selrorex.assetsource.stubs.AssetSourceClientAPI.ContentType ct = new com.selrorex.assetsource.stubs.AssetSourceClientAPI.ContentType();
                ct.iv_contentType = src.getContentType();
                return ct;
            }

            public static com.selrorex.common.ContentType DecodeContentType(com.selrorex.assetsource.stubs.AssetSourceClientAPI.ContentType src)
            {
                if (src == null) return null;
                // Rebuilds the common ContentType from its one string, which may itself be null.
                return new com.selrorex.common.ContentType(src.iv_contentType);
            }

            public static com.selrorex.assetsource.stubs.AssetSourceClientAPI.LLDate EncodeLLDate(com.selrorex.common.LLDate src)
            {
                if (src == null) return null;
                // Carries the date across as the millisecond value from getTimeInMillis.
                com.selrorex.assetsource.stubs.AssetSourceClientAPI.LLDate lld = new com.selrorex.assetsource.stubs.AssetSourceClientAPI.LLDate();
                lld.iv_timeInMillis = src.getTimeInMillis();
                return lld;
            }

            public static com.selrorex.common.LLDate DecodeLLDate(com.selrorex.assetsource.stubs.AssetSourceClientAPI.LLDate src)
            {
                if (src == null) return null;
                // Rebuilds the date from the same millisecond value that EncodeLLDate stores.
                return new com.selrorex.common.LLDate(src.iv_timeInMillis);
            }
        }
}
