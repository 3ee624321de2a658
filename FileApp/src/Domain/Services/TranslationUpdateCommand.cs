/*
 * Applies a user's translation choices for one word sense. Run links newly selected translations
 * and unlinks deselected ones. If the sense's selection differs afterwards, it saves the word's
 * translations, sends a vote message with the new selection, and refreshes the page's translation
 * link text.
 */
using System.Linq;
using System.Threading.Tasks;
using UI;
using UI.Pages;
using Zebble;

namespace Domain.Services
{
    class TranslationUpdateCommand : Command
    {
        string[] SelectedTranslations, InitialSelection;
        WordTranslations Translations;
        WordSense Sense;

        public override async Task Run()
        {
            await ParseArgs();

            // An unknown senseId ends the command without changes.
            if (Sense == null) return;

            Translations = Translation.For(Word.Text);
            // This is read before UpdateData changes Translations.
            InitialSelection = Translations.For(Sense);

            UpdateData();

            var currentSelection = Translations.For(Sense);

            if (currentSelection != InitialSelection)
            {
                Translation.UpdateTranslations(Word, Translations);

                new TranslationVoteQueueMessage(Sense.ID, currentSelection.ToString("|")).Send().RunInParallel();

                WordContent.EvaluateJavaScriptFunction(@"updateTranslations", Sense.ID, Sense.GetTranslationLinkText());
            }
        }

        void UpdateData()
        {
            // Uses set differences, so translations present in both selections are left untouched.
            SelectedTranslations.Except(InitialSelection).ToList().ForEach(x => Translations.GetOrAdd(x).Link(Sense.ID));
            
            InitialSelection.Except(SelectedTranslations).ToList().ForEach(x => Translations.GetOrAdd(x).UnLink(Sense));
        }

        async Task ParseArgs()
        {
            // For example, "?senseId=7&selected=a|b" gives senseId "7" and selected "a|b". A pair
            // without '=' throws on x[1], and a repeated key throws in ToDictionary.
            var queryParams = Args.TrimStart('?').Split('&').Select(x => x.Split('=')).ToDictionary(x => x[0], x => x[1]);

            Sense = await Word.GetSense(queryParams["senseId"]);
            // Empty entries are dropped, so "selected=" yields an empty array and every initially
            // linked translation is unlinked.
            SelectedTranslations = queryParams["selected"].Split(new char[] { '|' }, System.StringSplitOptions.RemoveEmptyEntries);
        }
    }
}
