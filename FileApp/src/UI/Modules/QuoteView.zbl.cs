/*
 * Shows a quote card for a word: an icon, the author, the quote's title in a muted color, the
 * quote text, a translation box with its toggle icon, and an options bar. Word and Quote are both
 * derived from the single Model bindable, so assigning a new view model refreshes every bound
 * child. ShownInLearning and CanChat are read once while the markup tree is built, so they must be
 * set before initialization.
 */
using SolveRio;
namespace UI.Modules
{
    using Domain;
    using Olive;
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using UI.Pages;
    using Zebble;

    [Olive.EscapeGCopAttribute("Auto-generated"), Zebble.Services.Css.SourceCodeAttribute("Views/Definition/QuoteView.zbl")]
    internal class QuoteView : VSpacer, IDefinitionChild
    {

        protected override async System.Threading.Tasks.Task InitializeFromMarkup()
        {
            await base.InitializeFromMarkup();
            {
                this.Bind("BackgroundColor", () => Domain.SolveRioColors.Frame);
                // The sixth padding argument is 0 inside learning and 15 elsewhere; it is
                // evaluated once and not rebound.
                Style.Padding(default(float?), default(float?), default(float?), default(float?), default(float?), (this.ShownInLearning ? 0 : 15), default(float?));

                var __center1 = new Center();

                var __icon1 = new Icon
                {
                    Xxl = true,
                    Circle = true
                }.Bind("Of", () => Quote, x => x.GetImage());

                var __spacer1 = new Spacer();

                var __title1 = new Title
                {
                    TextAlignment = Alignment.Centre
                }
                .Bind("Text", () => Quote, x => x.Author)
                .Set(__ctrl1 => __ctrl1.Style.Margin.Bottom(3.75f));

                var __light1 = new Light
                {
                    TextAlignment = Alignment.Centre,
                    Sm = true
                }
                .Bind("Text", () => Quote, x => x.Title)
                .Bind("TextColor", () => Domain.SolveRioColors.Dark6)
                .Set(__ctrl1 => __ctrl1.Style.Margin.Bottom(15));

                // Enabled copies CanChat's value at build time; later changes to CanChat do not
                // reach this control.
                var __smartText1 = new SmartText
                {
                    Enabled = CanChat,
                    TextAlignment = Alignment.Centre
                }
                .Bind("Word", () => Word)
                .Bind("SourceText", () => QuoteText)
                .Set(__ctrl1 => __ctrl1.Style.Margin.Bottom(7.5f));

                var __translateBox1 = new TranslateBox
                {
                    TextAlignment = Alignment.Centre
                }.Bind("OriginalText", () => Quote, x => x.Text);

                var __center2 = new Center();

                var __translateIcon1 = new TranslateIcon().Bind("Source", () => Quote);

                var __optionsBar1 = new OptionsBar
                {
                    CanChat = CanChat,
                    ShowThickRuler = !ShownInLearning
                }.Bind("Word", () => Word).Bind("Example", () => Quote);

                await __center2.Add(__translateIcon1);
                await __center1.Add(__icon1);
                // Children are attached innermost first, so each container is complete before it
                // joins its parent.
                await __spacer1.AddRange(new Zebble.View[] { __title1, __light1, __smartText1, __translateBox1, __center2 });
                await this.AddRange(new Zebble.View[] { __center1, __spacer1, __optionsBar1 });
            }
        }

        public int RenderedWordId { set; get; }

        public Boolean ShownInLearning { set; get; }

        Bindable<Word> Word => Model.Get((WordCardViewModel x) => x.Word);

        /// <summary>
        /// Yields null whenever the card is not a Quote, so every Quote-based binding then gets
        /// null.
        /// </summary>
        Bindable<Quote> Quote => Model.Get((WordCardViewModel x) => x.Card as Quote);

        /// <summary>
        /// Wraps the text in quote marks only when audio can play, that is, for any quote that is
        /// not a LexiQuote. For example, "Be kind" shows as "❝Be kind❞" for a plain Quote and as
        /// "Be kind" for a LexiQuote.
        /// </summary>
        Bindable<String> QuoteText => Quote.Get((Quote x) => ("❝" + x.Text + "❞").OnlyWhen(CanPlayAudio).Or(x.Text));

        Bindable<bool> CanPlayAudio => Quote.Get((Quote x) => x is not LexiQuote);
        public bool CanChat { set; get; } = true;
        public Bindable<WordCardViewModel> Model { get; } = new Bindable<WordCardViewModel>();
    }
}
