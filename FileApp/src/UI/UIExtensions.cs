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
    /// Keeps a text view in the user's UI language, following the translations as they arrive or
    /// change.
    /// </summary>
    public static TView Translate<TView>(this TView view) where TView : View
    {
        if (view is TextView textView) new PropertyTranslation<TextView>(textView, x => x.Text, x => x.TextChanged).Apply();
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
