/*
 * Styles views inside a FeedbackOptionsPage with five CssRule classes, each pairing a Matches test
 * with an Apply step that writes the declarations from its CssBody attribute into view.Css.
 * Matches only looks for a FeedbackOptionsPage above the view and never checks the view's own
 * type, class or id. Apply sets the properties synchronously and returns an already completed
 * Task. The selector attribute keeps the stylesheet path and selector text next to each rule.
 */
using Zebble;

// This is auto-generated code.
namespace File_App.UI.Styles.Common
{
    /// <summary>
    /// Rule for TextInput views on the feedback page. Apply casts to TextInput, so it expects to
    /// receive only TextInput views; any other view type throws InvalidCastException at the cast.
    /// </summary>
    [System.EscapeGCopAttribute("Auto-generated")]
    [Zebble.Services.CssSelectorAttribute(@"Styles\Common.css", @"FeedbackOptionsPage TextInput")]
    [Zebble.Services.CssBodyAttribute(@"border-radius: 10px; color: #000; background: white; padding: 20px; margin: 5px 0;")]
    class FeedbackOptionsPageTextInputCssRule : Zebble.Services.CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            // view is replaced by the page found above it. A null result means the view is not
            // inside a feedback page, so the rule reports no match.
            view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.FeedbackOptionsPage>(view);
            if (view == null) return false;
            return true;
        }

        public override System.Threading.Tasks.Task Apply(Zebble.View view)
        {
            var target = ((Zebble.TextInput)view);
            // The lone positional 20f is the all-sides value from "padding: 20px"; every named
            // side is left null.
            target.Css.Padding(20f, top: (float?)null, left: null, bottom: null, right: null, start: null, end: null);
            // The two-value shorthand "margin: 5px 0" is passed as top 5 and left 0, with bottom
            // and right given as null.
            target.Css.Margin(null, left: 0f, top: 5f, bottom: (float?)null, right: null, start: null, end: null);
            target.Css.Border.Radius = 10f;
            target.Css.TextColor = "#000";
            target.Css.BackgroundColor = Colors.White;
            return System.Threading.Tasks.Task.CompletedTask;
        }
    }

    [System.EscapeGCopAttribute("Auto-generated")]
    [Zebble.Services.CssSelectorAttribute(@"Styles\Common.css", @"FeedbackOptionsPage .field")]
    [Zebble.Services.CssBodyAttribute(@"margin-bottom: 20px;")]
    class FeedbackOptionsPageFieldCssRule : Zebble.Services.CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.FeedbackOptionsPage>(view);
            if (view == null) return false;
            return true;
        }

        public override System.Threading.Tasks.Task Apply(Zebble.View view)
        {
            // Only the bottom margin is written here; the other sides are not touched by this
            // rule.
            view.Css.Margin.Bottom = (Zebble.Length.LengthRequest)20;
            return System.Threading.Tasks.Task.CompletedTask;
        }
    }

    [System.EscapeGCopAttribute("Auto-generated")]
    [Zebble.Services.CssSelectorAttribute(@"Styles\Common.css", @"FeedbackOptionsPage .fieldset")]
    [Zebble.Services.CssBodyAttribute(@"margin-top: 40px;")]
    class FeedbackOptionsPageFieldsetCssRule : Zebble.Services.CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.FeedbackOptionsPage>(view);
            if (view == null) return false;
            return true;
        }

        public override System.Threading.Tasks.Task Apply(Zebble.View view)
        {
            view.Css.Margin.Top = (Zebble.Length.LengthRequest)40;
            return System.Threading.Tasks.Task.CompletedTask;
        }
    }

    [System.EscapeGCopAttribute("Auto-generated")]
    [Zebble.Services.CssSelectorAttribute(@"Styles\Common.css", @"FeedbackOptionsPage #Screenshot")]
    [Zebble.Services.CssBodyAttribute(@"margin: 15px 0;")]
    class FeedbackOptionsPageScreenshotCssRule : Zebble.Services.CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.FeedbackOptionsPage>(view);
            if (view == null) return false;
            return true;
        }

        public override System.Threading.Tasks.Task Apply(Zebble.View view)
        {
            view.Css.Margin(null, left: 0f, top: 15f, bottom: (float?)null, right: null, start: null, end: null);
            return System.Threading.Tasks.Task.CompletedTask;
        }
    }

    /// <summary>
    /// Preview box rule: half width, a centred placeholder background image, a 20 top margin, and a
    /// height taken from its content.
    /// </summary>
    [System.EscapeGCopAttribute("Auto-generated")]
    [Zebble.Services.CssSelectorAttribute(@"Styles\Common.css", @"FeedbackOptionsPage #AttachmentPreview")]
    [Zebble.Services.CssBodyAttribute(@"width: 50%; background-image: url(images/empty.png); background-position: center; height: calc(""Content""); margin-top: 20px;")]
    class FeedbackOptionsPageAttachmentPreviewCssRule : Zebble.Services.CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.FeedbackOptionsPage>(view);
            if (view == null) return false;
            return true;
        }

        public override System.Threading.Tasks.Task Apply(Zebble.View view)
        {
            // The CSS calc("Content") maps to AutoStartegy.Content instead of a pixel length.
            view.Css.Height = (Zebble.Length.LengthRequest)Zebble.Length.AutoStartegy.Content;
            view.Css.Width = (Zebble.Length.LengthRequest)50.Percent();
            view.Css.Margin.Top = (Zebble.Length.LengthRequest)20;
            // background-position: center becomes the Center alignment used for the background
            // image set on the next line.
            view.Css.BackgroundImageAlignment = (Zebble.Alignment?)Zebble.Alignment.Center;
            view.Css.BackgroundImagePath = "images/empty.png";
            return System.Threading.Tasks.Task.CompletedTask;
        }
    }
}
