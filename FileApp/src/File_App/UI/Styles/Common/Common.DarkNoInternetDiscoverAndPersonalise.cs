/*
 * Applies dark-theme colours and images to the no-internet, Discover and Personalise views, plus
 * spacing and colour for the Personalise module. Each class is a CssRule: Matches decides whether
 * a view qualifies and Apply writes style values onto that view's Css. Matches reads the selector
 * from right to left by climbing ancestors. Each lookup starts from the ancestor the previous
 * lookup found, and the method returns false at the first missing link. Most dark rules come in
 * pairs with identical Apply bodies: one needs an ancestor with the dark-mode class, the other
 * needs a Page whose pseudo state holds the word dark.
 */
#pragma warning restore 109, 114, 219, 429, 168, 162

using Olive;
using Zebble;

namespace File_App.UI.Styles.Common
{
/// <summary>
/// Dark-mode title colour for the no-internet view. It matches when a NoInternetView ancestor sits
/// somewhere inside a view carrying the dark-mode class.
/// </summary>
[Olive.EscapeGCop("Auto-generated")]
[Zebble.Services.CssSelector("App.UI/Styles/Templates/NavBarPage.scss:6", ".dark-mode NoInternetView #TitleTextView")]
[Zebble.Services.CssBody("color: #BFBFBF;")]
class DarkModeNoInternetViewTitleTextViewCssRule : Zebble.Services.CssRule
{
    /// <summary>
    /// Only the ancestor chain is tested here. A view with no NoInternetView above it fails at the
    /// first null check, before the class search runs.
    /// </summary>
    public override bool Matches(Zebble.View view)
    {
        view = Zebble.Services.CssEngine.FindParentByType<global::UI.Modules.NoInternetView>(view);
        if (view == null) return false;
        // The class search starts from the NoInternetView rather than the original view, which
        // enforces nesting order. If dark-mode appears only on views between the NoInternetView
        // and the target, this step still returns null.
        view = Zebble.Services.CssEngine.FindParentByCssClass(view,"dark-mode");
        if (view == null) return false;
        return true;
    }
    /// <summary>
    /// TextColor is assigned outright, not merged. When several matching rules set it, whichever
    /// Apply runs last decides the colour.
    /// </summary>
    public override System.Threading.Tasks.Task Apply(Zebble.View view)
    {
        view.Css.TextColor = ((Zebble.Color)"#BFBFBF");
        return System.Threading.Tasks.Task.CompletedTask;
    }
}
/// <summary>
/// Page:dark twin of the rule above. It applies the same colour, but its ancestor test looks for a
/// dark Page instead of the dark-mode class.
/// </summary>
[Olive.EscapeGCop("Auto-generated")]
[Zebble.Services.CssSelector("App.UI/Styles/Templates/NavBarPage.scss:6", "Page:dark NoInternetView #TitleTextView")]
[Zebble.Services.CssBody("color: #BFBFBF;")]
class PageDarkNoInternetViewTitleTextViewCssRule : Zebble.Services.CssRule
{
    public override bool Matches(Zebble.View view)
    {
        view = Zebble.Services.CssEngine.FindParentByType<global::UI.Modules.NoInternetView>(view);
        if (view == null) return false;
        // Moving to the parent before the loop means the NoInternetView itself can never be the
        // page that satisfies :dark; only views above it are examined.
        view = view.parent;
        // Climbs until it finds a Page whose pseudo CSS state holds dark as a whole word. A Page
        // without dark does not stop the climb, so an outer dark Page further up still matches.
        // Reaching a null parent at the root means no match.
        while(true)
        {
            if (view == null) return false;
            if ((view is Zebble.Page) && view.PseudoCssState.ContainsWholeWord("dark",true)) break;
            view = view.parent;
        }
        return true;
    }
    public override System.Threading.Tasks.Task Apply(Zebble.View view)
    {
        view.Css.TextColor = ((Zebble.Color)"#BFBFBF");
        return System.Threading.Tasks.Task.CompletedTask;
    }
}
/// <summary>
/// Dark-mode content text colour inside the no-internet view, using the same dark-mode ancestor
/// test as the title rule.
/// </summary>
[Olive.EscapeGCop("Auto-generated")]
[Zebble.Services.CssSelector("App.UI/Styles/Templates/NavBarPage.scss:15", ".dark-mode NoInternetView #ContentTextView")]
[Zebble.Services.CssBody("color: #BFBFBF;")]
class DarkModeNoInternetViewContentTextViewCssRule : Zebble.Services.CssRule
{
    public override bool Matches(Zebble.View view)
    {
        // For example, ContentTextView inside a NoInternetView inside a view with class dark-mode
        // returns true. Without the dark-mode ancestor, the second lookup yields null and the
        // method returns false.
        view = Zebble.Services.CssEngine.FindParentByType<global::UI.Modules.NoInternetView>(view);
        if (view == null) return false;
        view = Zebble.Services.CssEngine.FindParentByCssClass(view,"dark-mode");
        if (view == null) return false;
        return true;
    }
    public override System.Threading.Tasks.Task Apply(Zebble.View view)
    {
        view.Css.TextColor = ((Zebble.Color)"#BFBFBF");
        return System.Threading.Tasks.Task.CompletedTask;
    }
}
/// <summary>
/// Page:dark twin for the content text. Its colour must stay in step with the dark-mode version
/// above so both theme switches look the same.
/// </summary>
[Olive.EscapeGCop("Auto-generated")]
[Zebble.Services.CssSelector("App.UI/Styles/Templates/NavBarPage.scss:15", "Page:dark NoInternetView #ContentTextView")]
[Zebble.Services.CssBody("color: #BFBFBF;")]
class PageDarkNoInternetViewContentTextViewCssRule : Zebble.Services.CssRule
{
    public override bool Matches(Zebble.View view)
    {
        view = Zebble.Services.CssEngine.FindParentByType<global::UI.Modules.NoInternetView>(view);
        if (view == null) return false;
        // The walk begins above the NoInternetView, for the same reason as in the title twin.
        view = view.parent;
        while(true)
        {
            if (view == null) return false;
            if ((view is Zebble.Page) && view.PseudoCssState.ContainsWholeWord("dark",true)) break;
            view = view.parent;
        }
        return true;
    }
    public override System.Threading.Tasks.Task Apply(Zebble.View view)
    {
        view.Css.TextColor = ((Zebble.Color)"#BFBFBF");
        return System.Threading.Tasks.Task.CompletedTask;
    }
}
/// <summary>
/// Dark background for the no-internet view's background element. It sets only the background
/// colour, leaving text colour to the other rules.
/// </summary>
[Olive.EscapeGCop("Auto-generated")]
[Zebble.Services.CssSelector("App.UI/Styles/Templates/NavBarPage.scss:16", ".dark-mode NoInternetView #BackgroundView")]
[Zebble.Services.CssBody("background-color: #232323;")]
class DarkModeNoInternetViewBackgroundViewCssRule : Zebble.Services.CssRule
{
    public override bool Matches(Zebble.View view)
    {
        view = Zebble.Services.CssEngine.FindParentByType<global::UI.Modules.NoInternetView>(view);
        if (view == null) return false;
        view = Zebble.Services.CssEngine.FindParentByCssClass(view,"dark-mode");
        if (view == null) return false;
        return true;
    }
    public override System.Threading.Tasks.Task Apply(Zebble.View view)
    {
        // The hex string is converted through Zebble.Color's string conversion before assignment.
        view.Css.BackgroundColor = ((Zebble.Color)"#232323");
        return System.Threading.Tasks.Task.CompletedTask;
    }
}
/// <summary>
/// Page:dark twin of the background rule, writing the same background colour.
/// </summary>
[Olive.EscapeGCop("Auto-generated")]
[Zebble.Services.CssSelector("App.UI/Styles/Templates/NavBarPage.scss:16", "Page:dark NoInternetView #BackgroundView")]
[Zebble.Services.CssBody("background-color: #232323;")]
class PageDarkNoInternetViewBackgroundViewCssRule : Zebble.Services.CssRule
{
    public override bool Matches(Zebble.View view)
    {
        view = Zebble.Services.CssEngine.FindParentByType<global::UI.Modules.NoInternetView>(view);
        if (view == null) return false;
        view = view.parent;
        while(true)
        {
            if (view == null) return false;
            // A dark state on a non-Page view is ignored; both the type test and the pseudo-state
            // test must hold on the same view.
            if ((view is Zebble.Page) && view.PseudoCssState.ContainsWholeWord("dark",true)) break;
            view = view.parent;
        }
        return true;
    }
    public override System.Threading.Tasks.Task Apply(Zebble.View view)
    {
        view.Css.BackgroundColor = ((Zebble.Color)"#232323");
        return System.Threading.Tasks.Task.CompletedTask;
    }
}
/// <summary>
/// Dark-mode loading icon for the no-internet view. It swaps the image path instead of a colour.
/// </summary>
[Olive.EscapeGCop("Auto-generated")]
[Zebble.Services.CssSelector("App.UI/Styles/Templates/NavBarPage.scss:17", ".dark-mode NoInternetView #LoadingImageView")]
[Zebble.Services.CssBody("background-image: url(\"Images/Icons/black/Loading.png\");")]
class DarkModeNoInternetViewLoadingImageViewCssRule : Zebble.Services.CssRule
{
    public override bool Matches(Zebble.View view)
    {
        view = Zebble.Services.CssEngine.FindParentByType<global::UI.Modules.NoInternetView>(view);
        if (view == null) return false;
        view = Zebble.Services.CssEngine.FindParentByCssClass(view,"dark-mode");
        if (view == null) return false;
        return true;
    }
    public override System.Threading.Tasks.Task Apply(Zebble.View view)
    {
        // Only the path from inside url(...) is stored, as a plain string relative to the app's
        // assets.
        view.Css.BackgroundImagePath = "Images/Icons/black/Loading.png";
        return System.Threading.Tasks.Task.CompletedTask;
    }
}
/// <summary>
/// Page:dark twin of the loading-image rule, using the same image path.
/// </summary>
[Olive.EscapeGCop("Auto-generated")]
[Zebble.Services.CssSelector("App.UI/Styles/Templates/NavBarPage.scss:17", "Page:dark NoInternetView #LoadingImageView")]
[Zebble.Services.CssBody("background-image: url(\"Images/Icons/black/Loading.png\");")]
class PageDarkNoInternetViewLoadingImageViewCssRule : Zebble.Services.CssRule
{
    public override bool Matches(Zebble.View view)
    {
        view = Zebble.Services.CssEngine.FindParentByType<global::UI.Modules.NoInternetView>(view);
        if (view == null) return false;
        view = view.parent;
        while(true)
        {
            if (view == null) return false;
            if ((view is Zebble.Page) && view.PseudoCssState.ContainsWholeWord("dark",true)) break;
            view = view.parent;
        }
        return true;
    }
    public override System.Threading.Tasks.Task Apply(Zebble.View view)
    {
        view.Css.BackgroundImagePath = "Images/Icons/black/Loading.png";
        return System.Threading.Tasks.Task.CompletedTask;
    }
}
/// <summary>
/// Dark-mode rank text colour on the Discover page. It requires five nested ancestors in the
/// selector's order.
/// </summary>
[Olive.EscapeGCop("Auto-generated")]
[Zebble.Services.CssSelector("App.UI/Styles/Templates/NavBarPage.scss:18", ".dark-mode Discover #BodyScroller #Body DiscoverKnowledgeMapSlide #RankTxt")]
[Zebble.Services.CssBody("color: #BFBFBF;")]
class DarkModeDiscoverBodyScrollerBodyDiscoverKnowledgeMapSlideRankTxtCssRule : Zebble.Services.CssRule
{
    /// <summary>
    /// Traced example: RankTxt inside DiscoverKnowledgeMapSlide, inside Body, inside BodyScroller,
    /// inside a Discover page, inside a dark-mode view, returns true. If BodyScroller sat above
    /// Discover instead, the Discover search would start above it and fail.
    /// </summary>
    public override bool Matches(Zebble.View view)
    {
        view = Zebble.Services.CssEngine.FindParentByType<global::UI.Modules.DiscoverKnowledgeMapSlide>(view);
        if (view == null) return false;
        // Each id search starts at the slide just found, so a Body outside the slide's ancestry is
        // the only kind that counts.
        view = Zebble.Services.CssEngine.FindParentById(view,"Body");
        if (view == null) return false;
        view = Zebble.Services.CssEngine.FindParentById(view,"BodyScroller");
        if (view == null) return false;
        // The Discover page search starts from BodyScroller, so the page must enclose the scroller
        // and not merely be nearby.
        view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.Discover>(view);
        if (view == null) return false;
        view = Zebble.Services.CssEngine.FindParentByCssClass(view,"dark-mode");
        if (view == null) return false;
        return true;
    }
    public override System.Threading.Tasks.Task Apply(Zebble.View view)
    {
        view.Css.TextColor = ((Zebble.Color)"#BFBFBF");
        return System.Threading.Tasks.Task.CompletedTask;
    }
}
/// <summary>
/// Page:dark twin of the rank text rule. It shares the first four ancestor steps, then replaces the
/// dark-mode class search with the dark Page walk.
/// </summary>
[Olive.EscapeGCop("Auto-generated")]
[Zebble.Services.CssSelector("App.UI/Styles/Templates/NavBarPage.scss:18", "Page:dark Discover #BodyScroller #Body DiscoverKnowledgeMapSlide #RankTxt")]
[Zebble.Services.CssBody("color: #BFBFBF;")]
class PageDarkDiscoverBodyScrollerBodyDiscoverKnowledgeMapSlideRankTxtCssRule : Zebble.Services.CssRule
{
    public override bool Matches(Zebble.View view)
    {
        view = Zebble.Services.CssEngine.FindParentByType<global::UI.Modules.DiscoverKnowledgeMapSlide>(view);
        if (view == null) return false;
        view = Zebble.Services.CssEngine.FindParentById(view,"Body");
        if (view == null) return false;
        view = Zebble.Services.CssEngine.FindParentById(view,"BodyScroller");
        if (view == null) return false;
        view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.Discover>(view);
        if (view == null) return false;
        // Starts above the Discover page, so Discover itself only counts as the dark Page if it is
        // not the first candidate; only its ancestors are tested.
        view = view.parent;
        while(true)
        {
            if (view == null) return false;
            if ((view is Zebble.Page) && view.PseudoCssState.ContainsWholeWord("dark",true)) break;
            view = view.parent;
        }
        return true;
    }
    public override System.Threading.Tasks.Task Apply(Zebble.View view)
    {
        view.Css.TextColor = ((Zebble.Color)"#BFBFBF");
        return System.Threading.Tasks.Task.CompletedTask;
    }
}
/// <summary>
/// Active state for the rank text in dark mode, setting both text and background colours. Unlike
/// the rules above, it also tests the view itself.
/// </summary>
[Olive.EscapeGCop("Auto-generated")]
[Zebble.Services.CssSelector("App.UI/Styles/Templates/NavBarPage.scss:19", ".dark-mode Discover #BodyScroller #Body DiscoverKnowledgeMapSlide #RankTxt:active")]
[Zebble.Services.CssBody("color: #FFFFFF; background: #3A1251;")]
class DarkModeDiscoverBodyScrollerBodyDiscoverKnowledgeMapSlideRankTxtActiveCssRule : Zebble.Services.CssRule
{
    public override bool Matches(Zebble.View view)
    {
        // The view's own id must be RankTxt and its pseudo state must hold active. Because of the
        // short-circuit ||, the pseudo state is not read when the id differs.
        if ((view.Id != "RankTxt") || !view.PseudoCssState.ContainsWholeWord("active",true)) return false;
        view = Zebble.Services.CssEngine.FindParentByType<global::UI.Modules.DiscoverKnowledgeMapSlide>(view);
        if (view == null) return false;
        view = Zebble.Services.CssEngine.FindParentById(view,"Body");
        if (view == null) return false;
        view = Zebble.Services.CssEngine.FindParentById(view,"BodyScroller");
        if (view == null) return false;
        view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.Discover>(view);
        if (view == null) return false;
        view = Zebble.Services.CssEngine.FindParentByCssClass(view,"dark-mode");
        if (view == null) return false;
        return true;
    }
    public override System.Threading.Tasks.Task Apply(Zebble.View view)
    {
        // The CssBody uses the background shorthand, but only a background colour is written here.
        view.Css.TextColor = ((Zebble.Color)"#FFFFFF");
        view.Css.BackgroundColor = ((Zebble.Color)"#3A1251");
        return System.Threading.Tasks.Task.CompletedTask;
    }
}
/// <summary>
/// Page:dark twin of the active rank rule. It repeats the own-id and active checks before climbing
/// the ancestors.
/// </summary>
[Olive.EscapeGCop("Auto-generated")]
[Zebble.Services.CssSelector("App.UI/Styles/Templates/NavBarPage.scss:19", "Page:dark Discover #BodyScroller #Body DiscoverKnowledgeMapSlide #RankTxt:active")]
[Zebble.Services.CssBody("color: #FFFFFF; background: #3A1251;")]
class PageDarkDiscoverBodyScrollerBodyDiscoverKnowledgeMapSlideRankTxtActiveCssRule : Zebble.Services.CssRule
{
    public override bool Matches(Zebble.View view)
    {
        // Rejecting on the view's own id and state first skips every ancestor search for views
        // that cannot match.
        if ((view.Id != "RankTxt") || !view.PseudoCssState.ContainsWholeWord("active",true)) return false;
        view = Zebble.Services.CssEngine.FindParentByType<global::UI.Modules.DiscoverKnowledgeMapSlide>(view);
        if (view == null) return false;
        view = Zebble.Services.CssEngine.FindParentById(view,"Body");
        if (view == null) return false;
        view = Zebble.Services.CssEngine.FindParentById(view,"BodyScroller");
        if (view == null) return false;
        view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.Discover>(view);
        if (view == null) return false;
        view = view.parent;
        while(true)
        {
            if (view == null) return false;
            if ((view is Zebble.Page) && view.PseudoCssState.ContainsWholeWord("dark",true)) break;
            view = view.parent;
        }
        return true;
    }
    public override System.Threading.Tasks.Task Apply(Zebble.View view)
    {
        view.Css.TextColor = ((Zebble.Color)"#FFFFFF");
        view.Css.BackgroundColor = ((Zebble.Color)"#3A1251");
        return System.Threading.Tasks.Task.CompletedTask;
    }
}
/// <summary>
/// Dark-mode left border on the knowledge map image inside the Discover slide.
/// </summary>
[Olive.EscapeGCop("Auto-generated")]
[Zebble.Services.CssSelector("App.UI/Styles/Templates/NavBarPage.scss:20", ".dark-mode Discover #BodyScroller #Body DiscoverKnowledgeMapSlide #ImagesContainer #KnowledgeMapImage")]
[Zebble.Services.CssBody("border-left: solid 2px #BFBFBF;")]
class DarkModeDiscoverBodyScrollerBodyDiscoverKnowledgeMapSlideImagesContainerKnowledgeMapImageCssRule : Zebble.Services.CssRule
{
    public override bool Matches(Zebble.View view)
    {
        // The chain starts at ImagesContainer, then requires the slide, Body, BodyScroller,
        // Discover and dark-mode ancestors, each above the previous one.
        view = Zebble.Services.CssEngine.FindParentById(view,"ImagesContainer");
        if (view == null) return false;
        view = Zebble.Services.CssEngine.FindParentByType<global::UI.Modules.DiscoverKnowledgeMapSlide>(view);
        if (view == null) return false;
        view = Zebble.Services.CssEngine.FindParentById(view,"Body");
        if (view == null) return false;
        view = Zebble.Services.CssEngine.FindParentById(view,"BodyScroller");
        if (view == null) return false;
        view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.Discover>(view);
        if (view == null) return false;
        view = Zebble.Services.CssEngine.FindParentByCssClass(view,"dark-mode");
        if (view == null) return false;
        return true;
    }
    public override System.Threading.Tasks.Task Apply(Zebble.View view)
    {
        // A new Border object replaces the whole existing one, so any border values set earlier on
        // this view are not kept. Only Left width 2 and the colour are given here.
        view.Css.Border = new Zebble.Border
        {
            Left = (2f),
            Color = ((Zebble.Color)"#BFBFBF")
        };
        return System.Threading.Tasks.Task.CompletedTask;
    }
}
/// <summary>
/// Page:dark twin of the left-border rule, building the same Border.
/// </summary>
[Olive.EscapeGCop("Auto-generated")]
[Zebble.Services.CssSelector("App.UI/Styles/Templates/NavBarPage.scss:20", "Page:dark Discover #BodyScroller #Body DiscoverKnowledgeMapSlide #ImagesContainer #KnowledgeMapImage")]
[Zebble.Services.CssBody("border-left: solid 2px #BFBFBF;")]
class PageDarkDiscoverBodyScrollerBodyDiscoverKnowledgeMapSlideImagesContainerKnowledgeMapImageCssRule : Zebble.Services.CssRule
{
    public override bool Matches(Zebble.View view)
    {
        view = Zebble.Services.CssEngine.FindParentById(view,"ImagesContainer");
        if (view == null) return false;
        view = Zebble.Services.CssEngine.FindParentByType<global::UI.Modules.DiscoverKnowledgeMapSlide>(view);
        if (view == null) return false;
        view = Zebble.Services.CssEngine.FindParentById(view,"Body");
        if (view == null) return false;
        view = Zebble.Services.CssEngine.FindParentById(view,"BodyScroller");
        if (view == null) return false;
        view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.Discover>(view);
        if (view == null) return false;
        // As in the other twins, the walk starts above the Discover page.
        view = view.parent;
        while(true)
        {
            if (view == null) return false;
            if ((view is Zebble.Page) && view.PseudoCssState.ContainsWholeWord("dark",true)) break;
            view = view.parent;
        }
        return true;
    }
    public override System.Threading.Tasks.Task Apply(Zebble.View view)
    {
        // Must stay identical to the dark-mode twin's Border, or the two dark switches would draw
        // different borders.
        view.Css.Border = new Zebble.Border
        {
            Left = (2f),
            Color = ((Zebble.Color)"#BFBFBF")
        };
        return System.Threading.Tasks.Task.CompletedTask;
    }
}
/// <summary>
/// Dark row background in the Discover list. It applies only when the enclosing ListView is in its
/// lazy-loaded pseudo state.
/// </summary>
[Olive.EscapeGCop("Auto-generated")]
[Zebble.Services.CssSelector("App.UI/Styles/Templates/NavBarPage.scss:6", ".dark-mode DiscoverListView ListView:lazy-loaded ListViewItem .row-content")]
[Zebble.Services.CssBody("background-color: #232323;")]
class DarkModeDiscoverListViewListViewLazyLoadedListViewItemRowContentCssRule : Zebble.Services.CssRule
{
    public override bool Matches(Zebble.View view)
    {
        // The nearest ListViewItem comes first, so rows outside any list item fail immediately.
        view = Zebble.Services.CssEngine.FindParentByType<Zebble.ListViewItem>(view);
        if (view == null) return false;
        // Climbs past ListView ancestors that lack lazy-loaded and stops at the first one that has
        // it. If none has it, the method reaches the root and returns false.
        view = view.parent;
        while(true)
        {
            if (view == null) return false;
            if ((view is Zebble.ListView) && view.PseudoCssState.ContainsWholeWord("lazy-loaded",true)) break;
            view = view.parent;
        }
        // The DiscoverListView search starts at the lazy-loaded ListView found by the loop, so the
        // page must enclose that list.
        view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.DiscoverListView>(view);
        if (view == null) return false;
        view = Zebble.Services.CssEngine.FindParentByCssClass(view,"dark-mode");
        if (view == null) return false;
        return true;
    }
    public override System.Threading.Tasks.Task Apply(Zebble.View view)
    {
        view.Css.BackgroundColor = ((Zebble.Color)"#232323");
        return System.Threading.Tasks.Task.CompletedTask;
    }
}
/// <summary>
/// Page:dark twin of the row-background rule. It runs two climbing loops: one for the lazy-loaded
/// ListView and one for the dark Page.
/// </summary>
[Olive.EscapeGCop("Auto-generated")]
[Zebble.Services.CssSelector("App.UI/Styles/Templates/NavBarPage.scss:6", "Page:dark DiscoverListView ListView:lazy-loaded ListViewItem .row-content")]
[Zebble.Services.CssBody("background-color: #232323;")]
class PageDarkDiscoverListViewListViewLazyLoadedListViewItemRowContentCssRule : Zebble.Services.CssRule
{
    public override bool Matches(Zebble.View view)
    {
        view = Zebble.Services.CssEngine.FindParentByType<Zebble.ListViewItem>(view);
        if (view == null) return false;
        view = view.parent;
        while(true)
        {
            if (view == null) return false;
            if ((view is Zebble.ListView) && view.PseudoCssState.ContainsWholeWord("lazy-loaded",true)) break;
            view = view.parent;
        }
        view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.DiscoverListView>(view);
        if (view == null) return false;
        // The second walk begins above the DiscoverListView, so the list view itself is never the
        // Page tested for dark.
        view = view.parent;
        while(true)
        {
            if (view == null) return false;
            if ((view is Zebble.Page) && view.PseudoCssState.ContainsWholeWord("dark",true)) break;
            view = view.parent;
        }
        return true;
    }
    public override System.Threading.Tasks.Task Apply(Zebble.View view)
    {
        view.Css.BackgroundColor = ((Zebble.Color)"#232323");
        return System.Threading.Tasks.Task.CompletedTask;
    }
}
/// <summary>
/// Zero padding for list items nested, through a ListView, inside the Personalise module.
/// </summary>
[Olive.EscapeGCop("Auto-generated")]
[Zebble.Services.CssSelector("App.UI/Styles/Templates/NavBarPage.scss:23", "PersonaliseModule ListView ListViewItem")]
[Zebble.Services.CssBody("padding: 0;")]
class PersonaliseModuleListViewListViewItemCssRule : Zebble.Services.CssRule
{
    public override bool Matches(Zebble.View view)
    {
        // Only the ListView and PersonaliseModule ancestors are checked here, in that order.
        view = Zebble.Services.CssEngine.FindParentByType<Zebble.ListView>(view);
        if (view == null) return false;
        view = Zebble.Services.CssEngine.FindParentByType<global::UI.Modules.PersonaliseModule>(view);
        if (view == null) return false;
        return true;
    }
    public override System.Threading.Tasks.Task Apply(Zebble.View untypedView)
    {
        // The cast requires the view passed in to be a ListViewItem; any other view type throws
        // InvalidCastException here.
        var view = (Zebble.ListViewItem)untypedView;
        view.Css.Padding(0);
        return System.Threading.Tasks.Task.CompletedTask;
    }
}
/// <summary>
/// Light background for the category list inside the Personalise module. Any view with a
/// PersonaliseModule ancestor satisfies Matches.
/// </summary>
[Olive.EscapeGCop("Auto-generated")]
[Zebble.Services.CssSelector("App.UI/Styles/Templates/NavBarPage.scss:6", "PersonaliseModule .cat-list")]
[Zebble.Services.CssBody("background-color: white;")]
class PersonaliseModuleCatListCssRule : Zebble.Services.CssRule
{
    public override bool Matches(Zebble.View view)
    {
        view = Zebble.Services.CssEngine.FindParentByType<global::UI.Modules.PersonaliseModule>(view);
        if (view == null) return false;
        return true;
    }
    public override System.Threading.Tasks.Task Apply(Zebble.View view)
    {
        // Its dark-mode and Page:dark counterparts write the same BackgroundColor property.
        // Whichever Apply runs last on a view determines the shown colour.
        view.Css.BackgroundColor = Zebble.Colors.White;
        return System.Threading.Tasks.Task.CompletedTask;
    }
}
/// <summary>
/// Info text styling in the Personalise module: font size, vertical margins and text colour.
/// </summary>
[Olive.EscapeGCop("Auto-generated")]
[Zebble.Services.CssSelector("App.UI/Styles/Templates/NavBarPage.scss:24", "PersonaliseModule .info-text")]
[Zebble.Services.CssBody("margin-top: 5px; margin-bottom: 5px; color: #755985; font-size: 14px;")]
class PersonaliseModuleInfoTextCssRule : Zebble.Services.CssRule
{
    public override bool Matches(Zebble.View view)
    {
        view = Zebble.Services.CssEngine.FindParentByType<global::UI.Modules.PersonaliseModule>(view);
        if (view == null) return false;
        return true;
    }
    public override System.Threading.Tasks.Task Apply(Zebble.View view)
    {
        // Font size and the two margins are set as separate properties, so the other margin sides
        // keep their existing values.
        view.Css.Font.Size = (14f);
        view.Css.Margin.Top = ((Zebble.Length.LengthRequest)5);
        view.Css.Margin.Bottom = ((Zebble.Length.LengthRequest)5);
        // The dark-mode info-text rule later in this file overwrites only this colour; the font
        // size and margins set here stay in place.
        view.Css.TextColor = ((Zebble.Color)"#755985");
        return System.Threading.Tasks.Task.CompletedTask;
    }
}
/// <summary>
/// Top margin for category names inside the Personalise module. No dark variant is shown, so it
/// applies in both themes.
/// </summary>
[Olive.EscapeGCop("Auto-generated")]
[Zebble.Services.CssSelector("App.UI/Styles/Templates/NavBarPage.scss:6", "PersonaliseModule .category-name")]
[Zebble.Services.CssBody("margin-top: 10px;")]
class PersonaliseModuleCategoryNameCssRule : Zebble.Services.CssRule
{
    public override bool Matches(Zebble.View view)
    {
        view = Zebble.Services.CssEngine.FindParentByType<global::UI.Modules.PersonaliseModule>(view);
        if (view == null) return false;
        return true;
    }
    public override System.Threading.Tasks.Task Apply(Zebble.View view)
    {
        // The integer 10 is cast to a LengthRequest, matching the 10px in the CssBody.
        view.Css.Margin.Top = ((Zebble.Length.LengthRequest)10);
        return System.Threading.Tasks.Task.CompletedTask;
    }
}
/// <summary>
/// Dark-mode background for the Personalise category list. It overrides the white set by the plain
/// cat-list rule when it runs after it.
/// </summary>
[Olive.EscapeGCop("Auto-generated")]
[Zebble.Services.CssSelector("App.UI/Styles/Templates/NavBarPage.scss:25", ".dark-mode PersonaliseModule .cat-list")]
[Zebble.Services.CssBody("background-color: #232323;")]
class DarkModePersonaliseModuleCatListCssRule : Zebble.Services.CssRule
{
    public override bool Matches(Zebble.View view)
    {
        view = Zebble.Services.CssEngine.FindParentByType<global::UI.Modules.PersonaliseModule>(view);
        if (view == null) return false;
        // The dark-mode class must be on the PersonaliseModule itself or on a view above it,
        // because the search starts from the module.
        view = Zebble.Services.CssEngine.FindParentByCssClass(view,"dark-mode");
        if (view == null) return false;
        return true;
    }
    public override System.Threading.Tasks.Task Apply(Zebble.View view)
    {
        view.Css.BackgroundColor = ((Zebble.Color)"#232323");
        return System.Threading.Tasks.Task.CompletedTask;
    }
}
/// <summary>
/// Page:dark twin of the dark category-list background.
/// </summary>
[Olive.EscapeGCop("Auto-generated")]
[Zebble.Services.CssSelector("App.UI/Styles/Templates/NavBarPage.scss:25", "Page:dark PersonaliseModule .cat-list")]
[Zebble.Services.CssBody("background-color: #232323;")]
class PageDarkPersonaliseModuleCatListCssRule : Zebble.Services.CssRule
{
    public override bool Matches(Zebble.View view)
    {
        view = Zebble.Services.CssEngine.FindParentByType<global::UI.Modules.PersonaliseModule>(view);
        if (view == null) return false;
        // Starts above the PersonaliseModule and climbs to the first dark Page; the root returns
        // false.
        view = view.parent;
        while(true)
        {
            if (view == null) return false;
            if ((view is Zebble.Page) && view.PseudoCssState.ContainsWholeWord("dark",true)) break;
            view = view.parent;
        }
        return true;
    }
    public override System.Threading.Tasks.Task Apply(Zebble.View view)
    {
        view.Css.BackgroundColor = ((Zebble.Color)"#232323");
        return System.Threading.Tasks.Task.CompletedTask;
    }
}
/// <summary>
/// Dark-mode text colour for Personalise info text. There is no Page:dark twin here, so only the
/// dark-mode class triggers it.
/// </summary>
[Olive.EscapeGCop("Auto-generated")]
[Zebble.Services.CssSelector("App.UI/Styles/Templates/NavBarPage.scss:6", ".dark-mode PersonaliseModule .info-text")]
[Zebble.Services.CssBody("color: #BFBFBF;")]
class DarkModePersonaliseModuleInfoTextCssRule : Zebble.Services.CssRule
{
    public override bool Matches(Zebble.View view)
    {
        view = Zebble.Services.CssEngine.FindParentByType<global::UI.Modules.PersonaliseModule>(view);
        if (view == null) return false;
        view = Zebble.Services.CssEngine.FindParentByCssClass(view,"dark-mode");
        if (view == null) return false;
        return true;
    }
    public override System.Threading.Tasks.Task Apply(Zebble.View view)
    {
        // Only TextColor is assigned, so the font size and margins from the plain info-text rule
        // are left untouched.
        view.Css.TextColor = ((Zebble.Color)"#BFBFBF");
        return System.Threading.Tasks.Task.CompletedTask;
    }
}
}
