/*
 * Shows a modal where the user pastes a list of words and imports the known ones into their
 * learning list. The markup setup builds an intro text, an eight-line input and an Import button
 * whose tap runs Upload. Upload splits and normalises the text and looks each entry up through
 * Words.ByText. It then filters matches against UserSession.Knowledge, registers the rest in
 * Recently and builds an alert out of the accumulated messages. Finally it closes the modal, shows
 * the alert and launches the Challenge page.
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
    [EscapeGCop("Auto-generated"), Zebble.Services.Css.SourceCode("Views/MyWords/AddWords.zbl")]
    partial class AddWords : BaseModal
    {
        public SolveRioTextView Intro = new SolveRioTextView();
        public TextInput txtList = new TextInput();
        public PrimaryButton ImportBtn = new PrimaryButton();
        protected override async Task InitializeFromMarkup()
        {
            await base.InitializeFromMarkup();
            Intro.Id = "Intro";
            Intro.Translate = true;
            Intro.Text = "Copy and paste your word list, separated by comma or line.";
            Intro.Set(x =>
            {
                x.Style.Padding.Top = 0;
            });
            txtList.Id = "txtList";
            txtList.Placeholder = "Add your words here";
            txtList.Lines = 8;
            txtList.Set(x =>
            {
                x.Style.Margin.Left = 7;
            }).Set(x =>
            {
                x.Style.Margin.Right = 7;
            });
            var __center1 = new Center();
            ImportBtn.Id = "ImportBtn";
            ImportBtn.Text = "Import";
            ImportBtn.CssClass = "btn";
            ImportBtn.On(x => x.Tapped, async () => await Upload());
            await __center1.Add(ImportBtn, false);
            await Content.AddRange(Intro, txtList, __center1);
        }
        public override async Task OnInitializing()
        {
            await base.OnInitializing();
            Title.Set("Import your words");
            ImportBtn.Translate();
            TitleText.Translate();
        }
        async Task Upload()
        {
            // Commas become line breaks, so commas and new lines both separate entries; each entry
            // is trimmed, stripped of surrounding quotes and semicolons, and deduplicated. For
            // "cat, 'dog';\ncat" this gives "cat", "'dog';", "cat", then "cat", "dog", "cat", and
            // finally two unique words.
            var lines = txtList.Text.OrEmpty().Replace(",", "\n").ToLines().Trim().Select(v => v.Trim('\'', '\"', ';')).Trim().Distinct().ToArray();
            // An empty or blank paste just closes the modal, with no alert and no navigation.
            if (lines.None()) { await CloseTouched(); return; }
            var messages = new List<string> { "Your list contains " + "unique word".ToCountString(lines.Length) + "." };
            var matches = lines.Select(Words.ByText).ExceptNull().ToArray();
            // A single unmatched word skips the "none of them" wording and falls through to the
            // match-count message.
            if (matches.None() && lines.Length > 1)
                messages.Add("But none of them was in our list of the most useful English words.\n");
            else messages.Add("We could find " + "match".ToCountString(matches.Length) + " in our database.\n");
            var ignored = matches.Where(x => UserSession.Knowledge.CertainlyIncludes(x)).ToArray();
            if (ignored.Any())
            {
                messages.Add(ignored.Length + " " + (ignored.IsSingle() ? "was" : "were") + " ignored as you previously said you knew " + (ignored.IsSingle() ? "it." : "them."));
                matches = matches.Except(ignored).ToArray();
            }
            var alreadyContains = matches.Where(x => UserSession.Knowledge.Lacks(x)).ToArray();
            if (alreadyContains.Any())
            {
                messages.Add(alreadyContains.Length + " " + (alreadyContains.IsSingle() ? "was" : "were") + " ignored as " +
                            (alreadyContains.IsSingle() ? "it was " : "they were") + " already in your list.");
                matches = matches.Except(alreadyContains).ToArray();
            }
            foreach (var item in matches)
            {
                // Only when AddToLearn returns true does the word go into Recently.Progress, but
                // every remaining match is added to Recently.Discovered.
                if (UserSession.Knowledge.AddToLearn(item))
                    Recently.Progress.Add(item);
                Recently.Discovered.Add(item);
            }
            if (matches.Any())
            {
                messages.Add("Added " + "word".ToCountString(matches.Length) + " to your learning list.");
                // The session cache is cleared only when at least one word was added.
                await Session.ClearCache();
            }
            await CloseTouched();
            // The collected messages are joined with single spaces into one alert body, shown
            // after the modal has closed.
            await Alert.Show("Matching result", messages.ToString(" "), true);
            await VM.Pages.Challenge.Launch();
        }
    }
}
