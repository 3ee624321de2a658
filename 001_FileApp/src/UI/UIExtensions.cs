namespace UI;

using System;
using System.Threading.Tasks;
using Domain;
using Zebble;

/// <summary>
/// View helpers shared by the pages and widgets: UI translation, theme picks, the app's animation
/// speeds and sharing.
/// </summary>
public static class UIExtensions
{
    static readonly TimeSpan SwiftDuration = 150.Milliseconds(), FastDuration = 300.Milliseconds(), LongDuration = 1.Seconds();

    /// <summary>
    /// Shows a text view in the user's UI language: the text it holds now, and the text it holds
    /// when it is rendered, are replaced by their translation.
    /// </summary>
    public static TView Translate<TView>(this TView view) where TView : View
    {
        if (view is not TextView textView) return view;

        void Apply()
        {
            var translated = UITranslations.Translate(textView.Text);
            if (translated != textView.Text) textView.Text = translated;
        }

        Apply();
        view.PreRendered.Handle(Apply);
        return view;
    }

    /// <summary>
    /// The English text in the user's UI language, or as it is when there is no translation.
    /// </summary>
    public static string Translate(this string english) => UITranslations.Translate(english);

    /// <summary>
    /// The first value in the light theme, the second in the dark theme.
    /// </summary>
    public static T OrIfDark<T>(T light, T dark) => Session.IsDark.Value ? dark : light;

    public static Task AnimateSwiftAsync<TView>(this TView view, Action<TView> change, AnimationEasing easing = AnimationEasing.EaseInOut) where TView : View
        => view.Animate(Animation.Create(view, SwiftDuration, easing, change));

    public static Task AnimateFastAsync<TView>(this TView view, Action<TView> change, AnimationEasing easing = AnimationEasing.EaseInOut) where TView : View
        => view.Animate(Animation.Create(view, FastDuration, easing, change));

    public static Task AnimateLongAsync<TView>(this TView view, Action<TView> change, AnimationEasing easing = AnimationEasing.EaseInOut) where TView : View
        => view.Animate(Animation.Create(view, LongDuration, easing, change));

    /// <summary>
    /// Opens the device's share sheet with the text, the subject and an optional link.
    /// </summary>
    public static Task Share(this string text, string subject, string url) => Device.Sharing.Share(text, subject, url);
}
