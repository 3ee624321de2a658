// Stand-in for .NET for Android's Android.Views: a native view keeps its children and its size.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Runtime;

namespace Android.Views
{
    public enum SoftInput { AdjustUnspecified = 0, AdjustResize = 16, AdjustPan = 32 }

    public enum DescendantFocusability { BeforeDescendants = 0, AfterDescendants = 1, BlockDescendants = 2 }

    public class View : Java.Lang.Object
    {
        public View(Context context) => Context = context;

        public View(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }

        public Context Context { get; }

        public int Id { get; set; }

        public int Width { get; set; }

        public int Height { get; set; }

        /// <summary>
        /// Does nothing here, unlike Android, which schedules a redraw of the view.
        /// </summary>
        public virtual void Invalidate() { }
    }

    public class ViewGroup : View
    {
        readonly List<View> Children = new();

        public ViewGroup(Context context) : base(context) { }

        public ViewGroup(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }

        public DescendantFocusability DescendantFocusability { get; set; }

        /// <summary>
        /// Only appends here; Android also sets the child's parent and throws when the child
        /// already has one.
        /// </summary>
        public void AddView(View child) => Children.Add(child);

        internal View FindById(int id)
        {
            if (Id == id) return this;
            foreach (var child in Children)
            {
                if (child.Id == id) return child;
                if (child is ViewGroup group && group.FindById(id) is View found) return found;
            }
            return null;
        }
    }
}
