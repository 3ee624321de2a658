// Stand-in for the parts of Olive that the app's files only name in a using directive
// (Olive.Entities, Olive.Entities.Data, Olive.GenericExtensions, Olive.CodeEscape, Olive.Luncher):
// the namespaces and the class exist, with nothing in them that no file calls.
namespace Olive
{
    public static class Luncher { }
}

namespace Olive.Entities { internal static class NamespaceMarker { } }
namespace Olive.Entities.Data { internal static class NamespaceMarker { } }
namespace Olive.GenericExtensions { internal static class NamespaceMarker { } }
namespace Olive.CodeEscape { internal static class NamespaceMarker { } }
