/*
 * Full-card offer with a background, close icon, image, texts and a purchase button.
 * OnInitializing fills in the texts, connects both the button and the close icon to a single
 * dismiss path, and then builds the tree. DismissCard records a named flag, then closes the card,
 * so either tap marks the offer as already shown.
 */
using System;
using System.Threading.Tasks;
using Zebble;
using Domain;

namespace UI.Modules
{
    class ThreeMonthOfferCard : FixedCard
    {
        readonly Stack Background = new Stack().Id("Background");
        readonly Icon CloseBtn = new Icon().Id("CloseBtn");
        readonly ImageView Box = new ImageView().Id("MainImage");

        readonly Stack Content = new Stack().Id("Content");
        readonly TextView Title = new TextView().Id("Title");
        readonly TextView TopView = new TextView().Id("TopView");
        readonly TextView BottomView = new TextView().Id("BottomView");
        readonly Canvas Continue = new Canvas().Id("StartBtn");

        static readonly BoolFlagFile AutoPlaySound = new BoolFlagFile("auto-play-guide-sounds");

        public override async Task OnInitializing()
        {
            await base.OnInitializing();

            CloseBtn.Of = "x";

            Title.Text = "3 Months Special Offer";
            Title.Wrap();

            TopView.Text = "Here is a gift for you";
            BottomView.Text = "Unlock your life opportunities by perfecting your English.";

            // The button and the close icon act the same way: both mark the offer as shown and
            // dismiss.
            Continue.On(x => x.Tapped, () => DismissCard());
            CloseBtn.On(x => x.Tapped, () => DismissCard());

            Background.Css.BackgroundImageStretch = Stretch.Fit;

            await Continue.Add(new TextView("Try for $4.99"));

            // The order in this array is the order in which the children are added under Content.
            await Content.AddRange(new View[] { CloseBtn, TopView, Title, Box, BottomView, Continue });
            await AddRange(new View[] { Background, Content });
        }

        async Task DismissCard()
        {
            // The flag is set before the card is dismissed, so it is recorded even if the
            // dismissal itself does not finish.
            BoolFlagFile.Of("three-month-offer-shown").Set(true);
            await Dismiss();
        }
    }
}
