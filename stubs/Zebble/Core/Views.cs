// Stand-in for Zebble's basic views: Stack, Canvas, TextView, ImageView, Button, TextInput, ScrollView.
namespace Zebble
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;

    public partial class Stack : Canvas
    {
        public Stack() { }
        public Stack(RepeatDirection direction) => Direction = direction;
        public RepeatDirection Direction { get; set; }
        public HorizontalAlignment HorizontalAlignment { get; set; }

        /// <summary>Brings the sizes and places of the children up to date.</summary>
        public Task LayoutChildren() => TrySyncLayout();
    }

    public partial class Canvas : View { }

    public interface ITextControl { string Text { get; set; } }

    /// <summary>A view that shows a text.</summary>
    public abstract partial class TextControl : View, ITextControl
    {
        public abstract string Text { get; set; }
    }

    public partial class TextView : TextControl
    {
        string text;
        public TextView() { }
        public TextView(string text) => this.text = text;
        public override string Text { get => text; set { if (text == value) return; text = value; TextChanged.Raise().GetAwaiter(); } }
        public bool? Wrap { get; set; }
        public bool AutoSizeWidth { get; set; }
        public Font Font { get => Css.Font; set => Css.Font = value; }
        public Alignment TextAlignment { get => Css.TextAlignment ?? Alignment.Left; set => Css.TextAlignment = value; }
        public TextTransform TextTransform { get => Css.TextTransform ?? TextTransform.None; set => Css.TextTransform = value; }
        public float? LineHeight { get => Css.LineHeight; set => Css.LineHeight = value; }
        public string TransformedText => Css.TextTransform == Zebble.TextTransform.Upper ? text?.ToUpper() : text;
        public readonly Olive.AsyncEvent TextChanged = new();
    }

    public partial class ImageView : View
    {
        public ImageView() { }
        public virtual string Path { get; set; }
        public byte[] ImageData { get; set; }
        public Stretch Stretch { get; set; }
        public Alignment Alignment { get; set; }
        public string FailedPlaceholderImagePath { get; set; }
        public bool IsLazyLoaded { get; set; }
        /// <summary>Whether the image is an animation (a GIF) to play.</summary>
        public bool HasAnimatedBackgroundImage { get; set; }
    }

    public partial class Button : TextView
    {
        public Button() { }
    }

    /// <summary>A button that is selected or not (shown by the "selected" pseudo state).</summary>
    public partial class ToggleButton : Button
    {
        bool isSelected;
        public bool IsSelected { get => isSelected; set { isSelected = value; SetPseudoCssState("selected", value); } }
    }

    public partial class TextInput : TextView
    {
        public TextInput() { }
        public string Placeholder { get; set; }
        public TextMode TextMode { get; set; }
        public KeyboardActionType KeyboardActionType { get; set; }
        public int Lines { get; set; } = 1;
        public Color PlaceholderColor { get => Css.PlaceholderColor; set => Css.PlaceholderColor = value; }
        public SpellCheckingType SpellChecking { get; set; }
        public bool AutoFocus { get; set; }

        /// <summary>Whether the input has the keyboard focus.</summary>
        public readonly Olive.TwoWayBindable<bool> Focused = new(false);

        /// <summary>Raised when the user changes the text (as typing does).</summary>
        public readonly Olive.AsyncEvent UserTextChanged = new();

        /// <summary>Raised when the user submits the text (the keyboard's action key).</summary>
        public readonly Olive.AsyncEvent UserTextChangeSubmitted = new();

        public Task Focus() { Focused.Set(true); return Task.CompletedTask; }
        public Task Blur() { Focused.Set(false); return Task.CompletedTask; }

        /// <summary>Sets the text as the user typing it does, raising UserTextChanged.</summary>
        public async Task TypeText(string text)
        {
            Text = text;
            await UserTextChanged.Raise();
        }
    }

    public enum SpellCheckingType { Default, Enabled, Disabled }

    public partial class ScrollView : View
    {
        public ScrollView() { }
        public ScrollView(RepeatDirection direction) => Direction = direction;
        public RepeatDirection Direction { get; set; }
        public bool EnableScrolling { get; set; } = true;
        Android.Views.ViewGroup native;
        /// <summary>The native view group of the scroller.</summary>
        public object Native => native ??= new Android.Views.ViewGroup(IntPtr.Zero, Android.Runtime.JniHandleOwnership.DoNotTransfer);
        public bool ShowHorizontalScrollBars { get; set; }
        public bool ShowVerticalScrollBars { get; set; }
        public float ScrollY { get; set; }
        public float ScrollX { get; set; }

        public readonly Olive.AsyncEvent UserScrolledVertically = new();
        public readonly Olive.AsyncEvent UserScrolledHorizontally = new();
        public readonly Olive.AsyncEvent ScrollEnded = new();
        public readonly Olive.AsyncEvent ContentSizeChanged = new();

        public Task SetEnableScrolling(bool value) { EnableScrolling = value; return Task.CompletedTask; }

        public Task ScrollTo(float? y = null, float? x = null, bool animate = false)
        {
            if (y.HasValue) ScrollY = y.Value;
            if (x.HasValue) ScrollX = x.Value;
            return ScrollEnded.Raise();
        }

        public Task ScrollToView(View view, bool animate = false, float extraOffset = 0, bool whenEntirelyVisible = false, float offset = 0)
        {
            var y = 0f;
            for (var v = view; v != null && v != this; v = v.Parent) y += v.ActualY;
            return ScrollTo(y + extraOffset + offset, null, animate);
        }

        public Size CalculateContentSize() => new(CurrentChildren.Select(c => c.ActualRight).DefaultIfEmpty(0).Max(), CurrentChildren.Sum(c => c.ActualHeight));
    }

    /// <summary>A view whose content height it works out itself.</summary>
    public interface IAutoContentHeightProvider
    {
        Olive.AsyncEvent Changed { get; }
        float Calculate();
        bool DependsOnChildren();
    }

    /// <summary>A view drawn by a native renderer of the given type.</summary>
    public interface IRenderedBy<TRenderer> where TRenderer : INativeRenderer, new() { }

    public interface INativeRenderer : IDisposable
    {
        Task<Android.Views.View> Render(Renderer renderer);
    }

    /// <summary>What a native renderer is given: the view to draw.</summary>
    public partial class Renderer
    {
        public Renderer(View view) => View = view;
        public View View { get; }
    }

    /// <summary>The length values under their short names.</summary>
    public static partial class Lengths
    {
        public static Length.LengthRequest Auto => Length.Auto;
    }
}
