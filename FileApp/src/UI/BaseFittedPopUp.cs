/*
 * Builds a pop-up whose transparent body centres a padded frame holding a header and a content
 * stack, and closes when the backdrop or the header's close control is tapped. The body stays
 * disabled until navigation completes, so backdrop taps during the opening transition are ignored.
 */
namespace UI;

using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Zebble;
using static Domain.SolveRioColors;

abstract class BaseFittedPopUp : BasePopUp
{
    public PopUpHeader Header = new PopUpHeader();
    public Zebble.Stack Content = new Zebble.Stack();

    protected BaseFittedPopUp()
    {
    }

    public string Title
    {
        set => Header.Title.Set(value);
    }

    public string HeaderIcon
    {
        set => Header.HeaderIcon.Set(value);
    }

    BasePage basePage;

    /// <summary>
    /// Resolved lazily and cached; if the host page is not a BasePage it stays null and is looked
    /// up again on the next access.
    /// </summary>
    BasePage CurrentPage => basePage ??= Nav.CurrentHostPage as BasePage;

    protected override async Task InitializeFromMarkup()
    {
        await base.InitializeFromMarkup();

        Body.Tapped.Handle(TapClose);
        this.Bind("BackgroundColor", () => Transparent);
        Body.AutoFlash = false;
        // Re-enabled in OnNavigationCompleted; the back-button handler also checks this flag
        // before closing.
        Body.Enabled = false;

        var middle = new Middle();
        var spacer = new Spacer();
        var frame = new ContentFrame { AutoFlash = false }
            .On(x => x.Tapped, () => { })
            .Set(x => StylesheetPropertyExtensions.Padding(x.Style, 22.5f));

        Header.Id = "Header";
        Header.On(x => x.CloseTapped, TapClose);
        Content.Id = "Content";

        await frame.AddRange(new View[] { Header, Content });
        await spacer.Add(frame);
        await middle.Add(spacer);
        await Body.Add(middle);
    }

    protected override async Task OnNavigationCompleted()
    {
        await base.OnNavigationCompleted();

        Body.Enabled = true;
    }
}
