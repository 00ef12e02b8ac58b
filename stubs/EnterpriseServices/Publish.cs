// Stand-in for System.EnterpriseServices.Internal.Publish, the framework's COM registration of an assembly (regasm),
// a service of the Windows host that Mono does not implement: registrations are kept in memory for this process.
using System.Collections.Generic;
using System.IO;

namespace System.EnterpriseServices.Internal
{
    public class Publish
    {
        /// <summary>Full paths of the assemblies registered for COM and not unregistered since.</summary>
        public static readonly HashSet<string> Registered = new HashSet<string>();

        public void RegisterAssembly(string AssemblyPath) { lock (Registered) Registered.Add(Path.GetFullPath(AssemblyPath)); }
        public void UnRegisterAssembly(string AssemblyPath) { lock (Registered) Registered.Remove(Path.GetFullPath(AssemblyPath)); }
    }
}
