// Stand-in for the parts of Olive that the app's files only name in a using directive
// (Olive.Entities, Olive.Entities.Data, Olive.GenericExtensions, Olive.CodeEscape): the namespaces
// exist, each holding only an empty marker class.
namespace Olive.Entities { internal static class NamespaceMarker { } }
namespace Olive.Entities.Data { internal static class NamespaceMarker { } }
namespace Olive.GenericExtensions { internal static class NamespaceMarker { } }
namespace Olive.CodeEscape { internal static class NamespaceMarker { } }
