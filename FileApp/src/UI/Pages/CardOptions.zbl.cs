/*
 * Builds a pop-up page with a close button, a caption and one tappable row per entry of a
 * label-to-action dictionary. The constructor stores the title and the dictionary, markup setup
 * shows the title, and OnInitializing creates the rows. Tapping a row hides the pop-up and then
 * runs that entry's action.
 */
using Domain;
using Olive;
using Zebble;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
namespace UI.Pages
{
    [EscapeGCop("Auto-generated"), Zebble.Services.Css.SourceCode("Views/Feedback/CardOptions.zbl")]
    partial class CardOptions : Page
    {
        public string Title { get; set; }
        public TextView Caption = new TextView();
        public Stack OptionsStack = new Stack();
        /// <summary>
        /// Each key is "label" or "label,imagePath", for example "Delete,Images/bin.png"; the value
        /// is the action to run, and it may be null.
        /// </summary>
        readonly Dictionary<string, Action> Buttons;
        protected override async Task InitializeFromMarkup()
        {
            await base.InitializeFromMarkup();
            var __closeButton1 = new CloseButton().On(x => x.Touched, CloseTouched);
            Caption.Id = "Caption";
            Caption.Text = Title;
            OptionsStack.Id = "OptionsStack";
            await AddRange(__closeButton1, Caption, OptionsStack);
        }
        public CardOptions(string title, Dictionary<string, Action> buttons)
        {
            // A null or empty title falls back to "Select action", so Caption always has text.
            Title = title.Or("Select action");
            Buttons = buttons;
        }
        public override async Task OnInitializing()
        {
            await base.OnInitializing();
            await CreateButtons();
            // Titles longer than 16 characters push the options down by an extra 15 units of top
            // margin.
            if (Title.Length > 16)
                OptionsStack.Margin(top: 15);
        }
        async Task CreateButtons()
        {
            foreach (var button in Buttons)
            {
                // Empty pieces are dropped, so "Share," yields just the label and the row gets an
                // ImageView with a null path.
                var bundle = button.Key.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                var text = bundle.FirstOrDefault();
                var row = new Row().On(x => x.Tapped, async () =>
                {
                    // The pop-up is hidden before the action runs, so an action that opens another
                    // pop-up or page starts from a closed menu.
                    await CloseTouched();
                    button.Value?.Invoke();
                }).Border(1, color: Session.IsDark ? SolveRioColors.White : SolveRioColors.Eggplant).BorderRadius(5).Margin(bottom: 10);
                await OptionsStack.Add(row);
                await row.Add(new TextView(text).TextAlignment(Alignment.Center).Height(60).Padding(left: 20).Font(size: 16));
                await row.Add(new ImageView { Path = bundle.Length > 1 ? bundle[1] : null }.Alignment(Alignment.Right).Height(60).Padding(right: 20));
            }
        }
        async Task CloseTouched() { await Nav.HidePopUp(); }
    }
}
