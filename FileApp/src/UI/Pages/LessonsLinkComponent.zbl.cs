/*
 * Builds a home-page section with a title above a tappable framed row that leads to the basic
 * lessons. The row holds a lesson image, a short caption and a chevron, and tapping anywhere on
 * the frame calls Model.TapLink.
 */
namespace UI.Pages;

using System;
using System.Threading.Tasks;
using Domain;
using SolveRio.Abstractions.Resources;
using Zebble;
using Zebble.Mvvm;
using Olive;

/* Auto-generated */
[CacheView, Olive.EscapeGCop("Auto-generated"), Zebble.Services.Css.SourceCode("Views/Home/LessonsLinkComponent.zbl")]
class LessonsLinkComponent : Stack, ITemplate<VM.Pages.LessonsLinkComponent>
{
    public VM.Pages.LessonsLinkComponent Model = ViewModel.The<VM.Pages.LessonsLinkComponent>();

    protected override async Task InitializeFromMarkup()
    {
        await base.InitializeFromMarkup();
        // This margin sits on the component itself, which separates it from the next section.
        Style.Margin.Bottom(15f);
        var __homePageTitle1 = new HomePageTitle { Text = "Basic Lessons", Desc = "Perhaps too easy for you, but in case you need:" };
        // The tap handler is on the frame, not on its children, so a tap on the icon, text or
        // chevron all reach TapLink.
        var __contentFrame1 = new ContentFrame { Edge = true }.On(x => x.Tapped, () => Model.TapLink(), "/Users/builder/clone/App.UI/.zebble-generated.cs", 2878).Set(x => x.Style.Padding(10)).Set(x => x.Style.Margin.Bottom(10));
        // The two FittedMiddle cells hold the icons, and the Middle cell between them holds the
        // caption.
        var __row1 = new Row();
        var __fittedMiddle1 = new FittedMiddle();
        var __fittedMiddle2 = new FittedMiddle();
        var __icon2 = new Icon { Of = "chevron-right", Sm = true };
        await __fittedMiddle1.Add(new Icon { Xxl = true, Path = "Images/Subscribe/lessons.png" });
        var __middle1 = new Middle();
        // TextColor is bound to SolveRioColors.Text7 rather than set once, so the colour follows
        // that value when it changes.
        await __middle1.Add(new Light { Xs = true, Text = "Beginner-friendly lessons, step by step.", Translate = true }.Bind("TextColor", () => SolveRioColors.Text7));
        await __fittedMiddle2.Add(__icon2);
        // Children are added from the inside out, with the row filled before it goes into the
        // frame and the frame placed under the title.
        await __row1.AddRange(__fittedMiddle1, __middle1, __fittedMiddle2);
        await __contentFrame1.Add(__row1);
        await AddRange(__homePageTitle1, __contentFrame1);
    }
}
