/*
 * Builds a dismissible card that invites the user to personalise SolveRio. The card holds a text
 * column with a title, a description and a tappable Personalise button, set beside an image, with
 * a close button pinned to the top-right corner. Tapping Personalise passes to the model's
 * TapPersonalise, and tapping close hides this view. Every child view is created first and then
 * nested from the innermost outward with awaited Add calls, and the finished frame is attached to
 * this stack last.
 */
namespace UI.Pages
{
    using System;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using System.Threading.Tasks;
    using Olive;
    using VM.Pages;
    using Zebble;
    using Zebble.Mvvm;
    using Zebble.Services;
    using Zebble.Services.Css;
    [CacheView, Olive.EscapeGCop("Auto-generated"), SourceCode("Views/Home/PersonaliseNotification.zbl")]
    class PersonaliseNotification : Zebble.Stack, Zebble.ITemplate<VM.Pages.PersonaliseNotification>
    {
        /// <summary>
        /// The model comes from ViewModel.The when the view is constructed, so it is already set
        /// when the Tapped handler on the Personalise button calls into it.
        /// </summary>
        public VM.Pages.PersonaliseNotification Model = ViewModel.The<VM.Pages.PersonaliseNotification>();
        /// <summary>
        /// Kept as a public field rather than a local, so the close button exists from
        /// construction, while its Id, placement and handler are assigned during
        /// InitializeFromMarkup.
        /// </summary>
        public Floating CloseButton = new Floating();

        protected override async Task InitializeFromMarkup()
        {
            await base.InitializeFromMarkup();
            Style.Margin.Bottom(10);

            // Background colour is bound rather than set, so it follows Domain.SolveRioColors. The
            // border colour is assigned once here and will not follow later changes.
            var frame = new ContentFrame { Edge = true }.Bind("BackgroundColor", (() => Domain.SolveRioColors.Background)).Set(x => x.Style.Padding(5f)).Set(x => x.Style.Border = 1).Set(x => x.Style.Border.Color = Domain.SolveRioColors.Text4);
            var row = new Row().Set(x => x.Style.Padding(15f));
            var textStack = new Zebble.Stack();
            var title = new Bold(null) { Text = "Personalise SolveRio", Lg = true, Translate = true }.Bind("TextColor", (() => Domain.SolveRioColors.Text6)).Set(x => x.Style.Padding.Bottom(7.5f));
            var description = new Light { Xs = true, Translate = true, Text = "Your life is unique. Choose what you like, or care about, to get the best out of SolveRio.", Wrap = true }.Bind("TextColor", (() => Domain.SolveRioColors.Text7)).Set(x => x.Style.Padding.Bottom(7.5f));
            var personaliseButton = new Zebble.Stack().On(x => x.Tapped, () => Model.TapPersonalise()).Set(x => x.Style.BackgroundColor = Domain.SolveRioColors.Violet7).Set(x => x.Style.BorderRadius = 7.5f).Set(x => x.Style.Padding(12f));
            var buttonContent = new Center();
            var settingsIcon = new Icon { Of = "settings", Sm = true, ForceLight = true }.Set(x => x.Style.Padding.Right(7.5f));
            var buttonLabel = new Bold(null) { Text = "Personalise", Sm = true, Translate = true }.Bind("TextColor", (() => Domain.SolveRioColors.White)).Set(x => x.Style.TextAlignment = Alignment.Middle).Set(x => x.Style.Width(Length.AutoStrategy.Content)).Set(x => x.Style.Padding(3.75f));
            var imageHolder = new FittedMiddle();
            var image = new Icon { Xxxl = true, Path = "Images\\Lexi\\Personalise.png" };
            CloseButton.Id = "CloseButton";
            CloseButton.TopRight = true;
            // ZIndex 1 draws the floating close button above the row it overlaps inside the frame.
            CloseButton.On(x => x.Tapped, TapDismiss).Set(x => x.Style.Padding(12f)).Set(x => x.Style.ZIndex = 1);
            var closeIcon = new XIcon { Xxs = true };

            // Order within each AddRange sets the display order, so the icon comes before the
            // label, and the title, description and button stack from top to bottom.
            await buttonContent.AddRange(new View[] { settingsIcon, buttonLabel });
            await personaliseButton.Add(buttonContent, false);
            await textStack.AddRange(new View[] { title, description, personaliseButton });
            await imageHolder.Add(image, false);
            await row.AddRange(new View[] { textStack, imageHolder });
            await CloseButton.Add(closeIcon, false);
            await frame.AddRange(new View[] { row, CloseButton });
            await this.Add(frame, false);
        }
        /// <summary>
        /// Marks the whole card as ignored, which takes it out of display, and the model is not
        /// told.
        /// </summary>
        public async Task TapDismiss() => await this.IgnoredAsync(true);
    }
}
