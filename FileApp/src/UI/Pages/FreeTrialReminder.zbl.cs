/*
 * Builds the free-trial reminder page as a navigation-bar page. Each control is created and bound
 * to the view model or to `Session`. Containers are filled before they are placed, then the close
 * icon goes into the bar's left slot and the rest into `Body`. Taps on the close icon and on the
 * button both go to the view model.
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

[CacheView, Olive.EscapeGCop("Auto-generated"), SourceCode("Views/Pro/FreeTrialReminder.zbl")]
class FreeTrialReminder : NavBarPage, ITemplate<VM.Pages.FreeTrialReminder>
{
    protected override async Task InitializeFromMarkup()
    {
        // The base page sets itself up first; everything below is then added to its `NavBar` and
        // `Body`.
        await base.InitializeFromMarkup();
        var __xIcon1 = (new XIcon()).On(x => x.Tapped, () => Model.TapClose(), file: "/Users/builder/clone/App.UI/.zebble-generated.cs", line: 6042).Set(x => x.Style.Margin(5f));
        // Binding `Ignored` to `Session.SmallDevice` drops this gap from the layout on small
        // devices, which saves vertical space.
        var __vGap1 = new VGap { Xxl = true }.Bind("Ignored", () => Session.SmallDevice);
        var __solveRioSpannableTextView1 = new SolveRioSpannableTextView { Bold = true, Xxxl = true, TextAlignment = Alignment.Center, Translate = true }.Bind("SpannableText", () => Model.Title);
        var __vGap2 = new VGap();
        var __light1 = new Light { TextAlignment = Alignment.Center, Translate = true }.Bind("Text", () => Model.TargetDate);
        var __vGap3 = new VGap();
        // The same small-device binding on the centre container removes the whole 300×300
        // animation, not just its spacing.
        var __center1 = new Center().Bind("Ignored", () => Session.SmallDevice);
        var __lottie1 = new Lottie { File = "Reminder/free-trial-reminder.json" }.Set(x => x.Style.Height = 300).Set(x => x.Style.Width = 300);
        var __vGap4 = new VGap { Xxl = true }.Bind("Ignored", () => Session.SmallDevice);
        var __spacer1 = new Spacer();
        var __primaryButton1 = (new PrimaryButton { Text = "TRY IT FOR FREE", Translate = true }).On(x => x.Tapped, () => Model.TryFreeTapped(), file: "/Users/builder/clone/App.UI/.zebble-generated.cs", line: 6065);
        // Children go into their containers before the containers are added to `Body`.
        await __center1.Add(__lottie1);
        await __spacer1.Add(__primaryButton1);
        await NavBar.Left.Add(__xIcon1);
        // The order in this list is the top-to-bottom order on screen.
        await Body.AddRange(__vGap1, __solveRioSpannableTextView1, __vGap2, __light1, __vGap3, __center1, __vGap4, __spacer1);
    }

    /// <summary>
    /// This hides the base `Model` with the typed page view model. All the bindings and tap
    /// handlers above read this field.
    /// </summary>
    public new VM.Pages.FreeTrialReminder Model = ViewModel.The<VM.Pages.FreeTrialReminder>();
}
