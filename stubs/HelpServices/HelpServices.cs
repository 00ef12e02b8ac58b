// Stand-in for the Help 2 registration COM library (MSHelpServices), a service of the host's help system that is not
// rebuilt: a registration session whose namespaces, help files and plug-ins are kept in memory for this process.
using System.Collections.Generic;

namespace MSHelpServices
{
    public enum HxRegisterSession_InterfaceType { HxRegisterSession_Register, HxRegisterSession_PlugIn }

    public interface IHxRegister
    {
        void RegisterNamespace(string bstrNamespace, string bstrCollection, string bstrDescription);
        void RegisterHelpFile(string bstrNamespace, string bstrId, int LangId, string bstrHelpFile);
        void RemoveHelpFile(string bstrNamespace, string bstrId, int LangId);
        void RemoveNamespace(string bstrNamespace);
    }

    public interface IHxPlugIn
    {
        void RegisterHelpPlugIn(string bstrProductNamespace, string bstrProductHxt, string bstrNamespace, string bstrHxt, object bstrHxa, int options);
        void RemoveHelpPlugIn(string bstrProductNamespace, string bstrProductHxt, string bstrNamespace, string bstrHxt, object bstrHxa);
    }

    public interface IHxRegisterSession
    {
        void CreateTransaction(string bstrToken);
        object GetRegistrationObject(HxRegisterSession_InterfaceType interfaceType);
        void CommitTransaction();
        void RevertTransaction();
    }

    public class HxRegisterSessionClass : IHxRegisterSession, IHxRegister, IHxPlugIn
    {
        /// <summary>What committed sessions registered: namespaces, "namespace|id|lang" help files, "parent|namespace" plug-ins.</summary>
        public static readonly HashSet<string> Registered = new HashSet<string>();
        private readonly List<KeyValuePair<string, bool>> pending = new List<KeyValuePair<string, bool>>();

        public void CreateTransaction(string bstrToken) { pending.Clear(); }
        public object GetRegistrationObject(HxRegisterSession_InterfaceType interfaceType) { return this; }
        public void CommitTransaction()
        {
            lock (Registered)
                foreach (KeyValuePair<string, bool> p in pending)
                    if (p.Value) Registered.Add(p.Key); else Registered.Remove(p.Key);
            pending.Clear();
        }
        public void RevertTransaction() { pending.Clear(); }

        public void RegisterNamespace(string bstrNamespace, string bstrCollection, string bstrDescription) { Add(bstrNamespace, true); }
        /// <summary>
        /// The help file path is neither kept nor checked in this stub; only namespace, id and
        /// language are recorded, whereas Help 2 registers the file itself under the namespace.
        /// </summary>
        public void RegisterHelpFile(string bstrNamespace, string bstrId, int LangId, string bstrHelpFile) { Add(bstrNamespace + "|" + bstrId + "|" + LangId, true); }
        public void RemoveHelpFile(string bstrNamespace, string bstrId, int LangId) { Add(bstrNamespace + "|" + bstrId + "|" + LangId, false); }
        public void RemoveNamespace(string bstrNamespace) { Add(bstrNamespace, false); }
        /// <summary>
        /// The product and plug-in .hxt files, the .hxa and the options are ignored, and only the
        /// two namespaces are recorded, although the Help 2 plug-in registration takes them into
        /// account.
        /// </summary>
        public void RegisterHelpPlugIn(string bstrProductNamespace, string bstrProductHxt, string bstrNamespace, string bstrHxt, object bstrHxa, int options) { Add(bstrProductNamespace + "|" + bstrNamespace, true); }
        public void RemoveHelpPlugIn(string bstrProductNamespace, string bstrProductHxt, string bstrNamespace, string bstrHxt, object bstrHxa) { Add(bstrProductNamespace + "|" + bstrNamespace, false); }

        private void Add(string key, bool register) { pending.Add(new KeyValuePair<string, bool>(key, register)); }
    }
}
