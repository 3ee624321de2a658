/*
 * Builds a pop-up that tells the user hearts were refilled. It shows a heart icon, the bound
 * amount, a title and a bound description above one button. Both the button and the pop-up's own
 * `TapClose` override end in `Model.TapClose`, so every close goes through the view model.
 */
namespace UI.Pages;

using Domain;
using System;
using System.Threading.Tasks;
using VM.Pages;
using Zebble;
using Zebble.Mvvm;
using Zebble.Services.Css;
using Olive;

[CacheView, Olive.EscapeGCop("Auto-generated"), SourceCode("Views/Pro/HeartsRefilledPopUp.zbl")]
class HeartsRefilledPopUp : BaseFittedPopUp, ITemplate<VM.Pages.HeartsRefilledPopUp>
{
    protected override async Task InitializeFromMarkup()
    {
        await base.InitializeFromMarkup();
        var __center1 = new Center();
        var __icon1 = new Icon { Of = "heart.png", Xxl = true };
        var __bigTitle1 = new BigTitle().Bind("Text", () => Model.Amount);
        var __title1 = new Title { Text = "Hearts refilled!", Translate = true };
        var __vGap1 = new VGap();
        var __regular1 = new Regular { TextAlignment = Alignment.Center, Translate = true }.Bind("Text", () => Model.Description);
        var __vGap2 = new VGap();
        // The handler is the page's own `TapClose`, so the button and any close raised by the base
        // pop-up follow the same path.
        var __primaryButton1 = (new PrimaryButton { Text = "Awesome", Translate = true }).On(x => x.Tapped, TapClose, file: "/Users/builder/clone/App.UI/.zebble-generated.cs", line: 6115);
        await __center1.Add(__icon1);
        await Content.AddRange(__center1, __bigTitle1, __title1, __vGap1, __regular1, __vGap2, __primaryButton1);
    }

    /// <summary>
    /// Overriding the base close sends it to the view model instead of closing directly.
    /// </summary>
    public override Task TapClose() => Model.TapClose();

    /// <summary>
    /// A typed view model hides the base `Model`. The bindings for `Amount` and `Description` read
    /// it.
    /// </summary>
    public new VM.Pages.HeartsRefilledPopUp Model = ViewModel.The<VM.Pages.HeartsRefilledPopUp>();
}
