// Host stand-in (Visual Studio is not rebuilt): one RealProxy that answers EnvDTE interface calls from a name -> lambda table.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;

namespace Host
{
    public sealed class Members : Dictionary<string, Func<object[], object>> { }

    public sealed class Dispatch : RealProxy, IRemotingTypeInfo
    {
        /// <summary>Where unanswered calls are reported; the main window shows them.</summary>
        public static Action<string> Log = Console.Error.WriteLine;
        readonly Type[] types;
        readonly Members members;

        Dispatch(Type[] types, Members members) : base(types[0]) { this.types = types; this.members = members; }

        /// <summary>A transparent proxy that casts to T and to every type in <paramref name="also"/>.</summary>
        public static T Make<T>(Members members, params Type[] also)
        {
            return (T)new Dispatch(new[] { typeof(T) }.Concat(also).ToArray(), members).GetTransparentProxy();
        }

        /// <summary>A 1-based DTE collection: Count, Item(index or name), foreach; plus any extra members.</summary>
        public static T Collection<T>(Func<IList> items, Func<object, string> nameOf, Members extra = null)
        {
            Members m = extra ?? new Members();
            m["Count"] = a => items().Count;
            m["GetEnumerator"] = a => items().GetEnumerator();
            m["Item"] = a =>
            {
                IList list = items();
                if (a[0] is string name)
                {
                    foreach (object o in list) if (string.Equals(nameOf(o), name, StringComparison.OrdinalIgnoreCase)) return o;
                    throw new ArgumentException("No item named '" + name + "'");
                }
                return list[Convert.ToInt32(a[0]) - 1];
            };
            return Make<T>(m);
        }

        public string TypeName { get { return types[0].FullName; } set { } }

        public bool CanCastTo(Type fromType, object o) { return types.Any(t => fromType.IsAssignableFrom(t)); }

        public override IMessage Invoke(IMessage msg)
        {
            IMethodCallMessage call = (IMethodCallMessage)msg;
            MethodInfo method = (MethodInfo)call.MethodBase;
            string name = method.Name;
            object proxy = GetTransparentProxy();
            object ret;
            try
            {
                Func<object[], object> f;
                if (method.DeclaringType == typeof(object))
                    ret = name == "Equals" ? ReferenceEquals(proxy, call.Args[0]) : name == "GetHashCode" ? (object)GetHashCode() : TypeName;
                else if (members.TryGetValue(name, out f) || (name.StartsWith("get_") || name.StartsWith("set_")) && members.TryGetValue(name.Substring(4), out f))
                    ret = f(call.Args);
                else
                {
                    // Where the real DTE object would carry the member out, a call with no table
                    // entry only logs here; it then returns null, or the default of a value-type
                    // return after Coerce, instead of failing.
                    Log("NOT IMPLEMENTED: " + method.DeclaringType.FullName + "." + name);
                    ret = null;
                }
                ret = Coerce(ret, method.ReturnType);
            }
            catch (Exception e)
            {
                return new ReturnMessage(e is TargetInvocationException ? e.InnerException : e, call);
            }
            return new ReturnMessage(ret, null, 0, call.LogicalCallContext, call);
        }

        /// <summary>The remoting layer insists on the exact declared return type (IntPtr, short, enums).</summary>
        static object Coerce(object value, Type type)
        {
            if (type == typeof(void)) return null;
            if (value == null) return type.IsValueType ? Activator.CreateInstance(type) : null;
            if (type.IsInstanceOfType(value)) return value;
            if (type == typeof(IntPtr)) return new IntPtr(Convert.ToInt64(value));
            if (type.IsEnum) return Enum.ToObject(type, value);
            return Convert.ChangeType(value, type);
        }
    }
}
