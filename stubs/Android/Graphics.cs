// Stand-in for .NET for Android's Android.Graphics.Color (a native ARGB colour) and
// Android.Util.IAttributeSet (the attributes a native view is inflated with).
namespace Android.Graphics
{
    public struct Color
    {
        public byte A, R, G, B;

        public Color(int r, int g, int b, int a)
        {
            R = (byte)r; G = (byte)g; B = (byte)b; A = (byte)a;
        }
    }
}

namespace Android.Util
{
    public interface IAttributeSet { }
}
