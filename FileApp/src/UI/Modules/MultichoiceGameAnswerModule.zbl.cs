/*
 * Shows the review of one answered multiple-choice question: its definition, the correct answer,
 * and below them either the user's wrong choice or a not-answered marker. Tapping the arrow
 * replaces that marker with the remaining choices. Tapping any option opens the learn popup for
 * the matching word. The question must be given to the constructor, because markup initialization
 * reads it for the definition and the correct-answer text.
 */
using System;
using System.Collections.Generic;
using Zebble;
using System.Threading.Tasks;
using Domain;
using UI.Pages;
using System.Linq;

namespace UI.Modules
{
    [EscapeGCop("Auto-generated")]
    public class MultichoiceGameAnswerModule : Stack
    {
        public TextView txtDefinition;
        public TextView ShowDetails;
        public Stack OtherOptions;
        public GameQuestion Item;

        protected override async Task InitializeFromMarkup()
        {
            await base.InitializeFromMarkup();
            txtDefinition = new TextView() { Id = "txtDefinition", Text = GetDefinition() };

            Row __row1 = new Row();
            // Every option text starts with a two-character prefix such as "✓ ", so that
            // OptionTapped can strip it off to get the word text.
            TextView __textView1 = new TextView() { CssClass = "Correct Option", Text = CorrectAnswer }.On<TextView, Zebble.TouchEventArgs>(x => x.Tapped, OptionTapped);
            ShowDetails = new TextView() { Id = "ShowDetails", Text = "▼" }.On<TextView, Zebble.TouchEventArgs>(x => x.Tapped, ShowDetailsTapped);
            OtherOptions = new Stack() { Id = "OtherOptions" };

            await __row1.AddRange(__textView1, ShowDetails);
            await this.AddRange(txtDefinition, __row1, OtherOptions);
        }

        public string GetDefinition()
        {
            return Item.Definition?.ToString();
        }

        public MultichoiceGameAnswerModule(GameQuestion item) : base()
        {
            Item = item;
        }

        /// <summary>
        /// A null answer yields just the check-mark prefix.
        /// </summary>
        string CorrectAnswer => "✓ " + Item.Answer?.ToString();

        public override async Task OnInitialized()
        {
            await base.OnInitialized();

            // A correct answer adds nothing here, so only the correct option is visible until the
            // details are expanded.
            if (Item.Status == UserAnswerStatus.Wrong)
            {
                await OtherOptions.Add(new TextView().Text("✕ " + Item.UserChoice).CssClass("Wrong Option")
                    .On<TextView, Zebble.TouchEventArgs>(x => x.Tapped, OptionTapped), false);
            }
            else if (Item.Status == UserAnswerStatus.None)
            {
                await OtherOptions.Add(new TextView().Text("✕ Not answered").CssClass("NotUsed Option")
                    .On<TextView, Zebble.TouchEventArgs>(x => x.Tapped, OptionTapped), false);
            }
        }

        async Task OptionTapped(Zebble.TouchEventArgs e)
        {
            // Substring(2) removes the mark and its space. For example, tapping "✓ apple" looks up
            // "apple".
            await PeekViewLearn.ShowAndWait(Words.FindByText((e.View as TextView).Text.Substring(2)), true);
        }

        async Task ShowDetailsTapped()
        {
            // The removal and the additions are applied together as one batch.
            await UIWorkBatch.Run(async () =>
            {
                await ShowDetails.IgnoredAsync();
                // At this point the not-answered marker is the only child, so removing the last
                // child takes it out before the full choice list is added.
                if (Item.Status == UserAnswerStatus.None)
                    await OtherOptions.Remove(OtherOptions.AllChildren.Last(), false);

                foreach (var item in Item.Choices)
                {
                    // Skips the correct answer and the user's choice, since both are already
                    // shown. For example, four choices with one wrong answer add two more rows.
                    if (item == Item.Answer?.ToString() || item == Item.UserChoice) continue;

                    await OtherOptions.Add(new TextView("✕ " + item).CssClass("NotUsed Option")
                        .On<TextView, Zebble.TouchEventArgs>(x => x.Tapped, OptionTapped), false);
                }
            }, false);
        }
    }
}
