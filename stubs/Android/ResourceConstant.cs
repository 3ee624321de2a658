// Stand-in for the resource ids that the Android build generates from FileApp/Resources
// (the ids below are those aapt gave these resources).
namespace _Microsoft.Android.Resource.Designer
{
    public class ResourceConstant
    {
        public class Drawable
        {
            public const int transparent = 0x7f020000;
        }

        public class Mipmap
        {
            public const int ic_launcher_round = 0x7f030000;
        }

        public class Layout
        {
            public const int activity_main = 0x7f040000;
        }

        public class Style
        {
            public const int Theme_SolveRio_Splash = 0x7f050000;
        }

        public class Id
        {
            public const int MainLayout = 0x7f060000;
        }
    }
}
