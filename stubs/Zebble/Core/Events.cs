// Stand-in for Zebble's view events and their arguments (touch, pan, swipe, lifecycle), raised through Olive's AsyncEvent.
namespace Zebble
{
    using System;
    using System.Threading.Tasks;
    using Olive;

    public partial class TouchEventArgs : EventArgs
    {
        public TouchEventArgs(View view, Point point, int touches = 1) { View = view; Point = point; Touches = touches; }
        public View View { get; }
        public Point Point { get; }
        public int Touches { get; }
    }

    public partial class PannedEventArgs : EventArgs
    {
        public PannedEventArgs(View view, Point from, Point to, Point velocity, int touches = 1) { View = view; From = from; To = to; Velocity = velocity; Touches = touches; }
        public View View { get; }
        public Point From { get; }
        public Point To { get; }
        public Point Velocity { get; }
        public int Touches { get; }
    }

    public partial class SwipedEventArgs : EventArgs
    {
        public SwipedEventArgs(View view, Direction direction, int touches = 1) { View = view; Direction = direction; Touches = touches; }
        public View View { get; }
        public Direction Direction { get; }
        public int Touches { get; }
    }

    public partial class PinchedEventArgs : EventArgs
    {
        public PinchedEventArgs(View view, Point point1, Point point2, float scale) { View = view; Point1 = point1; Point2 = point2; Scale = scale; }
        public View View { get; }
        public Point Point1 { get; }
        public Point Point2 { get; }
        public float Scale { get; }
        /// <summary>The change of scale this pinch makes (the same as Scale).</summary>
        public float ChangeScale => Scale;
    }

    public partial class View
    {
        public readonly AsyncEvent<TouchEventArgs> Tapped = new();
        public readonly AsyncEvent<TouchEventArgs> LongPressed = new();
        public readonly AsyncEvent<TouchEventArgs> Touched = new();
        public readonly AsyncEvent<PannedEventArgs> Panning = new();
        public readonly AsyncEvent<PannedEventArgs> PanFinished = new();
        public readonly AsyncEvent<SwipedEventArgs> Swiped = new();
        public readonly AsyncEvent<PinchedEventArgs> Pinching = new();
        public readonly AsyncEvent Initializing = new();
        public readonly AsyncEvent Initialized = new();
        public readonly AsyncEvent PreRendered = new();
        public readonly AsyncEvent Rendered = new();
        public readonly AsyncEvent Shown = new();
        public readonly AsyncEvent ParentSet = new();
        public readonly AsyncEvent<View> ChildAdded = new();
        public readonly AsyncEvent<View> ChildRemoved = new();
        public readonly AsyncEvent Removed = new();
        public readonly AsyncEvent Disposing = new();

        /// <summary>Raises Tapped as a tap on the middle of the view does, when the view is enabled.</summary>
        public virtual Task RaiseTapped() => RaiseTapped(new TouchEventArgs(this, new Point(ActualWidth / 2, ActualHeight / 2)));

        public virtual async Task RaiseTapped(TouchEventArgs args)
        {
            if (!Enabled) return;
            Services.IdleUITasks.LatestTouch = DateTime.UtcNow;
            await Touched.Raise(args);
            await Tapped.Raise(args);
        }
    }

    public partial class Length
    {
        public readonly AsyncEvent Changed = new();

        partial void OnChangedEvent() => Changed.Raise();
    }
}
