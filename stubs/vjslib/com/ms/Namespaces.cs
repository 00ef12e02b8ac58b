// Stand-in for the J# runtime (vjslib): com.ms namespaces the J# code imports (using com.ms.win32; …) without calling any of their types; a marker type makes each namespace exist.
namespace com.ms.win32 { internal static class NamespaceMarker { } }
namespace com.ms.com { internal static class NamespaceMarker { } }
namespace com.ms.lang { internal static class NamespaceMarker { } }
namespace com.ms.@internal { internal static class NamespaceMarker { } }
namespace com.ms.vjsharp.io { internal static class NamespaceMarker { } }
