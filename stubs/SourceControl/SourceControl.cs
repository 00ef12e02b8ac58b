// Stand-in for the source-control extension that the add-in hands by-reference artifacts to (its VSS and Dimensions
// clients) and for their servers, which can't be had: a VSS database, or a Dimensions server's database, is a folder
// under Extensions/SourceControl/databases beside the add-in, and an item is a file in it. Only Connect and GetItem,
// the members the add-in calls, do work; references are read with part 006's own encoders.
using System;
using System.IO;
using com.selrorex.common.urlhandlers.common;
using com.selrorex.common.urlhandlers.dim;
using com.selrorex.common.urlhandlers.vss;

namespace SourceControlStandIn
{
    public class SCCHandler : ISCCHandler
    {
        static readonly string Databases = Path.Combine(Path.GetDirectoryName(typeof(SCCHandler).Assembly.Location), "Extensions", "SourceControl", "databases");

        /// <summary>The folder of the database the reference names, and the item's path in it: the VSS database and its
        /// "$/..." path, or the Dimensions server, its db_name and the item_id.</summary>
        static string[] Locate(string url)
        {
            if (url.StartsWith(MerantDimensionsURLEncoder.DIMENSIONS_PROTOCOL + ":"))
            {
                IMerantDimensionsURL dim = MerantDimensionsURLEncoder.DecodeURL(url);
                return new[] { Path.Combine(Databases, dim.getServer(), dim.getDBName()), dim.getItemID() };
            }
            IVSSURL vss = VSSURLEncoder.DecodeURL(url);
            return new[] { Path.Combine(Databases, vss.getVSSDatabsePath()), vss.getTargetPath().TrimStart('$') };
        }

        /// <summary>Connects when the database the reference names is there; the login is not asked for.</summary>
        public bool Connect(string URL, ISCCLogin login) => Directory.Exists(Locate(URL)[0]);

        /// <summary>Fetches the item into localPath and answers the fetched file's full path.</summary>
        public string GetItem(string URL, string localPath)
        {
            string[] at = Locate(URL);
            string item = Path.Combine(at[0], at[1].Replace('\\', '/').TrimStart('/'));
            if (!File.Exists(item)) throw new java.lang.Exception("No item " + at[1] + " in " + at[0]);
            string fetched = Path.Combine(localPath, Path.GetFileName(item));
            File.Copy(item, fetched, true);
            return fetched;
        }

        public string GetProject(string URL, string localPath) { throw new NotSupportedException("not called by the add-in"); }
        public string GetFile(string URL, string localPath) { throw new NotSupportedException("not called by the add-in"); }
        public string GetWorkingFolder(string URL) { throw new NotSupportedException("not called by the add-in"); }
    }
}
