/*
 * Builds a cached popup on the shared view model that invites the user to pass a teacher offer
 * along. A title, a centered icon, an info text and a Share button are stacked in a spacer inside
 * the popup content. Both sharing and closing hand off to the view model.
 */
namespace UI.Pages;

using System;
using System.Threading.Tasks;
using Olive;
using Zebble;
using Zebble.Mvvm;
using Zebble.Services.Css;

[CacheView]
[Olive.EscapeGCop("Auto-generated")]
[SourceCode("Views/Discover/ShareWithTeacherPopUp.zbl")]
internal class ShareWithTeacherPopUp : BaseFittedPopUp, ITemplate<VM.Pages.ShareWithTeacherPopUp>, ITemplate
{
    public VM.Pages.ShareWithTeacherPopUp Model = Zebble.Mvvm.ViewModel.The<VM.Pages.ShareWithTeacherPopUp>();

    protected override async Task InitializeFromMarkup()
    {
        await base.InitializeFromMarkup();
        // The colour is bound rather than set once, so it follows the current SolveRioColors value.
        this.Bind("BackgroundColor", () => Domain.SolveRioColors.Background2);

        var spacer = new Spacer();
        var title = new BigTitle { Text = "Send this to your teacher" }.Bind("TextColor", () => Domain.SolveRioColors.Text2);
        // The 15-unit top and bottom margins set the icon apart from the title above and the text
        // below.
        var center = new Center().Set(x => x.Style.Margin.Top(15)).Set(x => x.Style.Margin.Bottom(15));
        var icon = new Icon { Xxxxl = true, Of = "english-teacher" };
        var info = new Info { Text = "Supporting English learning SolveRio offers a free 3-month subscription to English teachers. Share this opportunity with them.", Translate = true }.Set(x => x.Style.Margin.Bottom(15));
        var share = new PrimaryButton { Text = "Share" }.On(v => v.Tapped, () => Model.TapShare());

        await center.Add(icon);
        // The array order is the display order, and the icon is already inside the centered
        // wrapper when the wrapper joins the spacer.
        await spacer.AddRange(new View[] { title, center, info, share });
        await Content.Add(spacer);
    }

    /// <summary>
    /// Closing is routed to the view model instead of using the base popup's own handling.
    /// </summary>
    public override Task TapClose() => Model.TapClose();
}
