/*
 * Lets a view under the MyAccount body size its height to its content. Matches accepts the view
 * when it finds a 'Body' whose direct parent has Id 'BodyScroller' and then finds a MyAccount page
 * beyond that.
 */
using Zebble;
using Zebble.Services;
using System.Threading.Tasks;
using static Zebble.Length;

namespace File_App.UI.Styles.Common
{
    [System.EscapeGCopAttribute("Auto-generated")]
    [CssSelector(@"Styles\Common.css", "MyAccount #BodyScroller > #Body #ProgressContainer")]
    [CssBody("height: calc(\"Content\");")]
    class MyAccountBodyScrollerBodyProgressContainerCssRule : Zebble.Services.CssRule
    { 
        public override bool Matches(Zebble.View view)
        {
            view = CssEngine.FindParentById(view, "Body");
            if (view is null) return false;
            view = view.parent;
            if (view is null) return false;
            if (view.Id !="BodyScroller") return false;
            view = CssEngine.FindParentByType<global::UI.Pages.MyAccount>(view);
            if (view is null) return false;
            return true;
        }

public override Task Apply(View view)
{
// AutoStartegy.Content is the translation of the CSS value height: calc("Content").
view.Css.Height = (Zebble.Length.LengthRequest)Zebble.Length.AutoStartegy.Content;
return Task.CompletedTask;
}
    }
}
