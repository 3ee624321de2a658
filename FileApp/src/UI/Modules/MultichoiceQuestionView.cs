/*
 * Shows one multiple-choice question as definition text above up to four answer buttons laid out
 * two per row. When the question changes, its choices are copied into four bindable slots. Each
 * slot drives its button's text and hides that button's container when it is empty. A tapped
 * button goes to SubmitAnswer. Before rendering, the definition's minimum height is derived from
 * the page's maximum question height.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Domain;
using UI.Pages;
using UI.Views;
using Zebble;

namespace UI.Modules
{
    public class MultichoiceQuestionView : GameQuestionView
    {
        public TextView Definition;
        public Stack ButtonsWrapper;

        public List<Button> ChoiceButtons = new List<Button>();
        /// <summary>
        /// One slot per button position; a slot holding no value hides that position.
        /// </summary>
        readonly Bindable<string> Choice1 = new Bindable<string>();
        readonly Bindable<string> Choice2 = new Bindable<string>();
        readonly Bindable<string> Choice3 = new Bindable<string>();
        readonly Bindable<string> Choice4 = new Bindable<string>();

        protected override async Task InitializeFromMarkup()
        {
            await base.InitializeFromMarkup();

            Definition = new TextView { Id = "Definition", Wrap = true }.Bind("Text", Question, x => GetQuestionText());
            ButtonsWrapper = new Stack { Id = "ButtonsWrapper", ClipChildren = false };

            var row1 = new Row();
            // The container, not the button, is ignored when the slot lacks a value, so the button
            // and its space drop out of the row together.
            var center1 = new Center().Bind("Ignored", Choice1, x => x.LacksValue());
            var button1 = new PrimaryButton(null) { AutoFlash = false }.On(x => x.Tapped, ChoiceButtonTapped).Bind("Text", Choice1);
            var center2 = new Center().Bind("Ignored", Choice2, x => x.LacksValue());
            var button2 = new PrimaryButton(null) { AutoFlash = false }.On(x => x.Tapped, ChoiceButtonTapped).Bind("Text", Choice2);

            var row2 = new Row();
            var center3 = new Center().Bind("Ignored", Choice3, x => x.LacksValue());
            var button3 = new PrimaryButton(null) { AutoFlash = false }.On(x => x.Tapped, ChoiceButtonTapped).Bind("Text", Choice3);
            var center4 = new Center().Bind("Ignored", Choice4, x => x.LacksValue());
            var button4 = new PrimaryButton(null) { AutoFlash = false }.On(x => x.Tapped, ChoiceButtonTapped).Bind("Text", Choice4);

            await center1.Add(button1);
            await center2.Add(button2);
            await center3.Add(button3);
            await center4.Add(button4);
            await row1.AddRange(new View[] { center1, center2 });
            await row2.AddRange(new View[] { center3, center4 });
            await ButtonsWrapper.AddRange(new View[] { row1, row2 });
            await this.AddRange(new View[] { Definition, ButtonsWrapper });
        }

        public MultichoiceQuestionView()
        {
            ClipChildren = false;

            // ElementAtOrDefault returns null past the end. For a question with two choices, slots
            // 3 and 4 become null and the second row's buttons hide. Any choices beyond the fourth
            // are dropped.
            Question.Changed += () =>
            {
                var choices = GetChoices().ToArray();
                Choice1.Value = choices.FirstOrDefault();
                Choice2.Value = choices.ElementAtOrDefault(1);
                Choice3.Value = choices.ElementAtOrDefault(2);
                Choice4.Value = choices.ElementAtOrDefault(3);
            };
        }

        /// <summary>
        /// A null question yields four null entries, which hides all four buttons.
        /// </summary>
        protected virtual IEnumerable<string> GetChoices() => Question.Value?.Choices ?? new string[4];

        public Task ChoiceButtonTapped(TouchEventArgs e) => SubmitAnswer(e.View as PrimaryButton);

        public override async Task OnPreRender()
        {
            await base.OnPreRender();

            // Leaves 150 units of the page's question height for other content. For example, a
            // maximum of 600 gives the definition a minimum height of 450.
            Definition.Height.MinLimit = (Page as GameView).GetMaxQuestionHeight() - 150;
        }
    }
}
