// Stand-in for .NET for Android's Android.Widget.FrameLayout.
using System;
using Android.Content;
using Android.Runtime;

namespace Android.Widget
{
    /// <summary>
    /// Lays out nothing here, unlike Android's FrameLayout, which measures its children and stacks
    /// them.
    /// </summary>
    public class FrameLayout : Views.ViewGroup
    {
        public FrameLayout(Context context) : base(context) { }

        public FrameLayout(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }
}
