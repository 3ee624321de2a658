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
}
