/*
 * Sizes a Row inside an extension container on a MyAccount page to its content width and
 * left-aligns its text. Matches climbs in two steps, first to an ancestor with class extension and
 * then from there to a MyAccount page.
 */
namespace File_App.UI.Styles.Common
{
    using System.Threading.Tasks;
    using Olive;
    using Zebble;
    using Zebble.Services;

    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Menu.scss:26", @"MyAccount .extension Row")]
    [CssBody("width: calc(\"Content\"); text-align: left;")]
    class MyAccountExtensionRowCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            view = CssEngine.FindParentByCssClass(view, "extension");
            if (view is null) return false;
            // The search restarts from the extension ancestor, so the MyAccount page must sit
            // above that container, not merely above the row.
            view = CssEngine.FindParentByType<global::UI.Pages.MyAccount>(view);
            if (view is null) return false;
            return true;
        }

        public override Task Apply(Zebble.View untypedView)
        {
            // Throws InvalidCastException if the matched view is not a Row.
            var view = (Zebble.Row)untypedView;
            view.Css.Width = Length.AutoStrategy.Content;
            view.Css.TextAlignment = Alignment.Left;
            return Task.CompletedTask;
        }
    }
}
