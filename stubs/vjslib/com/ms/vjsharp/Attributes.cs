// Stand-in for the J# runtime (vjslib): the com.ms.vjsharp.cor attributes the J# compiler put on the code (nothing reads them back).
using System;

namespace com.ms.vjsharp.cor
{
    [AttributeUsage(AttributeTargets.All, Inherited = false)]
    public sealed class JavaFlagsAttribute : Attribute
    {
        public JavaFlagsAttribute(int flags) { }
    }

    [AttributeUsage(AttributeTargets.All, Inherited = false)]
    public sealed class JavaThrownExceptionsAttribute : Attribute
    {
        public JavaThrownExceptionsAttribute(string exceptions) { }
    }

    [AttributeUsage(AttributeTargets.All, Inherited = false)]
    public sealed class JavaInterfaceAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.All, Inherited = false)]
    public sealed class JavaInterfacesAttribute : Attribute
    {
        public JavaInterfacesAttribute(string interfaces) { }
    }

    [AttributeUsage(AttributeTargets.All, Inherited = false)]
    public sealed class InnerAttribute : Attribute { }
}
