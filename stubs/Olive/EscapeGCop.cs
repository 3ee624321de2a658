// Stand-in for Olive's EscapeGCop attribute, which marks code that a code-style checker skips.
// The files spell it in two namespaces (Olive and System); both hold it. The app's project file
// aliases the plain name to the Olive one, so [EscapeGCop] is not ambiguous where both are imported.
namespace Olive
{
    [System.AttributeUsage(System.AttributeTargets.All, AllowMultiple = true)]
    public class EscapeGCopAttribute : System.Attribute
    {
        public EscapeGCopAttribute(string reason = null) => Reason = reason;
        public string Reason { get; }
    }
}

namespace System
{
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public class EscapeGCopAttribute : Olive.EscapeGCopAttribute
    {
        public EscapeGCopAttribute(string reason = null) : base(reason) { }
    }
}
