// Stand-in for Zebble's layout and text enums (Alignment with every spelling the files use, Stretch, directions, text modes, transitions, easings).
namespace Zebble
{
    public enum Alignment
    {
        None, Left, Right, Top, Bottom, Middle, Justify,
        TopLeft, TopMiddle, TopRight, BottomLeft, BottomMiddle, BottomRight, MiddleLeft, MiddleRight,
        Center = Middle, Centre = Middle, Centered = Middle, MiddleCenter = Middle,
        TopCenter = TopMiddle, BottomCenter = BottomMiddle, LeftBottom = BottomLeft, RightMiddle = MiddleRight
    }

    public enum HorizontalAlignment { Left, Center, Right, Centered = Center, Middle = Center }
    public enum VerticalAlignment { Top, Middle, Bottom, Center = Middle }

    public enum Stretch { Default, Fit, Fill, AspectFill, Contain = Fit, None = Default }

    public enum RepeatDirection { Vertical, Horizontal }

    public enum Direction { Left, Right, Up, Down }

    public enum TextTransform { None, Upper, Lower, Capitalize }

    public enum TextMode { Auto, GeneralText, Integer, Decimal, Number, Digit, Email, Password, Onetime, Url, Telephone, PersonName }

    public enum KeyboardActionType { Default, Done, Go, Next, Search, Send }

    public enum ButtonLocation { Left, Right }

    public enum AddOptions { Default, DontWaitForLayoutCycle }

    public enum PageTransition
    {
        None, SlideForward, SlideBack, SlideUp, SlideDown, Fade, CrossFade, ZoomIn, DropDown, FrostedGlass, Dialog, PopupDown,
        SlideHorizontallyFromRight, SlideHorizontallyFromLeft,
        Instant = None, Right = SlideForward, LeftSlide = SlideBack, SlideLeft = SlideBack
    }

    public enum AnimationEasing { Linear, EaseIn, EaseOut, EaseInOut, Quadratic, ExpOut, BounceOut, EaseInBounceOut, None = Linear, LinearInterpolation = Linear }

    public enum EasingFactor { Quadratic, Cubic, Quartic, Quintic }

    public static partial class AlignmentExtensions
    {
        public static HorizontalAlignment ToHorizontalAlignment(this Alignment alignment) => alignment switch
        {
            Alignment.Left or Alignment.TopLeft or Alignment.BottomLeft or Alignment.MiddleLeft => HorizontalAlignment.Left,
            Alignment.Right or Alignment.TopRight or Alignment.BottomRight or Alignment.MiddleRight => HorizontalAlignment.Right,
            Alignment.Middle or Alignment.TopMiddle or Alignment.BottomMiddle => HorizontalAlignment.Center,
            _ => HorizontalAlignment.Left
        };

        public static VerticalAlignment ToVerticalAlignment(this Alignment alignment) => alignment switch
        {
            Alignment.Bottom or Alignment.BottomLeft or Alignment.BottomMiddle or Alignment.BottomRight => VerticalAlignment.Bottom,
            Alignment.Middle or Alignment.MiddleLeft or Alignment.MiddleRight => VerticalAlignment.Middle,
            _ => VerticalAlignment.Top
        };
    }
}
