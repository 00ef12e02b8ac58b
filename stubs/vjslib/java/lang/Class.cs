// Stand-in for the J# runtime (vjslib): java.lang.Class, ClassLoader and java.lang.reflect over System.Reflection.
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace java.lang
{
    public sealed class Class
    {
        private static readonly ConcurrentDictionary<Type, Class> classes = new ConcurrentDictionary<Type, Class>();
        private readonly Type type;

        private Class(Type type) { this.type = type; }

        public static Class FromType(Type t) { return classes.GetOrAdd(t, x => new Class(x)); }

        // Finds the class in the loaded assemblies, then in the .dll files of the application folder.
        public static Class forName(string name)
        {
            string netName = name.Replace('$', '+');
            foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type t = a.GetType(netName, false);
                if (t != null) return FromType(t);
            }
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            foreach (string dll in Directory.GetFiles(dir, "*.dll"))
            {
                Assembly a;
                try { a = Assembly.LoadFrom(dll); }
                catch (global::System.Exception) { continue; }
                Type t = a.GetType(netName, false);
                if (t != null) return FromType(t);
            }
            throw new ClassNotFoundException(name);
        }

        /// <summary>
        /// For an array type this gives the .NET form, such as System.String[], where Java's
        /// getName gives a descriptor such as [Ljava.lang.String;.
        /// </summary>
        public string getName() { return (type.FullName ?? type.Name).Replace('+', '$'); }
        public bool isInstance(object o) { return type.IsInstanceOfType(o); }
        public Class getComponentType() { return type.IsArray ? FromType(type.GetElementType()) : null; }
        public ClassLoader getClassLoader() { return ClassLoader.of(type.Assembly); }

        public object newInstance()
        {
            try { return Activator.CreateInstance(type); }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
            catch (MissingMethodException e) { throw new InstantiationException(getName() + ": " + e.Message); }
            catch (MemberAccessException e) { throw new IllegalAccessException(getName() + ": " + e.Message); }
        }

        public java.lang.reflect.Method[] getMethods()
        {
            // Without FlattenHierarchy, .NET leaves out public static methods declared in base
            // classes, which Java's getMethods includes. The result also holds .NET methods such
            // as property getters and setters.
            MethodInfo[] ms = type.GetMethods(BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static);
            java.lang.reflect.Method[] r = new java.lang.reflect.Method[ms.Length];
            for (int i = 0; i < ms.Length; i++) r[i] = new java.lang.reflect.Method(ms[i]);
            return r;
        }

        // A name starting with '/' is taken from the application folder; any other is relative to the class's package.
        public java.net.URL getResource(string name) { return ClassLoader.toURL(ClassLoader.findFile(type.Assembly, resourceName(name))); }

        public java.io.InputStream getResourceAsStream(string name)
        {
            string path = ClassLoader.findFile(type.Assembly, resourceName(name));
            return path == null ? null : new java.io.FileInputStream(path);
        }

        private string resourceName(string name)
        {
            return name.StartsWith("/") ? name.Substring(1) : (type.Namespace ?? "").Replace('.', '/') + "/" + name;
        }

        internal Type ToType() { return type; }

        public override string ToString() { return (type.IsInterface ? "interface " : "class ") + getName(); }
    }

    public class ClassLoader
    {
        private static readonly ConcurrentDictionary<Assembly, ClassLoader> loaders = new ConcurrentDictionary<Assembly, ClassLoader>();
        private readonly Assembly assembly;

        private ClassLoader(Assembly assembly) { this.assembly = assembly; }
        internal static ClassLoader of(Assembly a) { return loaders.GetOrAdd(a, x => new ClassLoader(x)); }

        public virtual Class loadClass(string name)
        {
            Type t = assembly.GetType(name.Replace('$', '+'), false);
            return t != null ? Class.FromType(t) : Class.forName(name);
        }

        // Resource names are relative to the application folder (or this loader's assembly folder).
        public virtual java.net.URL getResource(string name) { return toURL(findFile(assembly, name)); }

        internal static string findFile(Assembly a, string relative)
        {
            foreach (string dir in new[] { AppDomain.CurrentDomain.BaseDirectory, Path.GetDirectoryName(a.Location) })
            {
                if (string.IsNullOrEmpty(dir)) continue;
                string p = Path.Combine(dir, relative.Replace('/', Path.DirectorySeparatorChar));
                if (File.Exists(p)) return Path.GetFullPath(p);
            }
            return null;
        }

        internal static java.net.URL toURL(string path) { return path == null ? null : new java.net.URL(new Uri(path).AbsoluteUri); }
    }
}

namespace java.lang.reflect
{
    public sealed class Method
    {
        private readonly MethodInfo method;
        internal Method(MethodInfo method) { this.method = method; }

        public string getName() { return method.Name; }

        public object invoke(object obj, object[] args)
        {
            try { return method.Invoke(obj, args); }
            catch (TargetInvocationException e) { throw new InvocationTargetException(e.InnerException); }
            catch (MethodAccessException e) { throw new java.lang.IllegalAccessException(e.Message); }
            catch (ArgumentException e) { throw new java.lang.IllegalArgumentException(e.Message); }
        }
    }

    public static class Array
    {
        public static object newInstance(java.lang.Class componentType, int length)
        {
            // A negative length makes .NET throw ArgumentOutOfRangeException, where Java throws
            // NegativeArraySizeException. A null component type fails here with a
            // NullReferenceException rather than a NullPointerException.
            return global::System.Array.CreateInstance(componentType.ToType(), length);
        }
    }
}
