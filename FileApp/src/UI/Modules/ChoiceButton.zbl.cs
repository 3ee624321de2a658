/*
 * Abstract row for one answer choice: a letter label on the left and the answer text beside it.
 * Markup initialization builds both labels, Load fills them, and just before rendering the letter
 * is dropped when the enclosing ChallengeCard asks for no letters.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Domain;
using Zebble;
using Zebble.Device;
using Zebble.Services;
using UI.Modules;

namespace UI.Modules
{
    [Olive.EscapeGCop("Auto-generated")]
    [Zebble.Services.Css.SourceCode("Views/Practice/Challenge/Cards/ChoiceButton.zbl")]
    internal abstract class ChoiceButton : Zebble.Row
    {
        public Regular IndexLetter = new Regular();
        public Regular ContentValue = new Regular();

        protected override async Task InitializeFromMarkup()
        {
            await base.InitializeFromMarkup();

            this.Bind("BackgroundColor", () => SolveRioColors.Shade1);
            Style.Margin(5);
            Style.Padding(7.5f);
            Style.BorderRadius = 7.5f;

            IndexLetter.Id = "IndexLetter";
            IndexLetter.TextAlignment = Alignment.Top;
            // The letter label takes its height from the content label through a binding, so it
            // stays as tall as the text, and keeps a fixed width of 24.
            IndexLetter.Set(x => x.Style.Height = new Length.BindingLengthRequest(ContentValue.Height, a => a)).Set(x => x.Style.Width = 24);

            ContentValue.Id = "ContentValue";
            ContentValue.TextAlignment = Alignment.Top;
            
            await this.AddRange(new View[] { IndexLetter, ContentValue });
        }
        
        public virtual Task Load(string content, int index)
        {
            // A null content throws here. Text under 10 characters gets size 15 and anything
            // longer gets 14, e.g. "Paris" (5) gets 15 and "Mediterranean" (13) gets 14.
            ContentValue.Text(content).Font(size: content.Length < 10 ? 15 : 14);
            IndexLetter.Text = GetLetterFromIndex(index);
            
            return Task.CompletedTask;
        }

        public override async Task OnPreRender()
        {
            await base.OnPreRender();
            // With no ChallengeCard ancestor the null-conditional gives null, which is not equal
            // to true, so the letter stays visible.
            if (FindParent<ChallengeCard>()?.NoIndexLetter == true)
                IndexLetter.Ignored(true);
        }

        public override string ToString() => ContentValue.Text + " - " + base.ToString();

        /// <summary>
        /// Only indices 0 to 3 get their own letter; any other index, including negative ones,
        /// shows "X".
        /// </summary>
        static string GetLetterFromIndex(int index) => index switch
        {
            0 => "A",
            1 => "B",
            2 => "C",
            3 => "D",
            _ => "X"
        };
    }
}
