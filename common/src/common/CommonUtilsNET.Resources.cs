// Second half of CommonUtilsNET: finding resources.
namespace com.selrorex.common
{
    public partial class CommonUtilsNET
    {
        /// <summary>
        /// The resource named systemID: a file of that name (as given, or in the application
        /// folder), else a resource embedded in a loaded assembly whose name ends with systemID
        /// ('/' read as '.'); null when there is none.
        /// </summary>
        public override java.io.InputStream getResourceAsStream(string systemID)
        {
            foreach (string path in new string[] { systemID, System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, systemID) })
                if (System.IO.File.Exists(path))
                    return new java.io.FileInputStream(path);
            string suffix = systemID.Replace('/', '.').Replace('\\', '.');
            foreach (System.Reflection.Assembly assembly in System.AppDomain.CurrentDomain.GetAssemblies())
            {
                if (assembly is System.Reflection.Emit.AssemblyBuilder)
                    continue;
                foreach (string name in assembly.GetManifestResourceNames())
                    if (name.EndsWith(suffix))
                        return new java.io.NetInputStream(assembly.GetManifestResourceStream(name));
            }
            return null;
        }
    }
}
