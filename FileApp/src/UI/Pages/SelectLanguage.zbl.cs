/*
 * Drives the language picker. Launch stores the callback, the mode and a cleared selection in
 * statics before navigating here, so OnInitializing and the handlers read the values of the latest
 * launch. A row tap stores the language and refreshes every row's active style. Continue then
 * either makes that language the user's own and loads translations, or passes it straight to the
 * callback. Done runs after a successful load and calls Challenge.BackOrLaunch when no callback
 * was given.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Domain;
using Olive;
using UI;
using UI.Templates;
using Zebble;
using Zebble.Services;

namespace UI.Pages
{
    partial class SelectLanguage : NoTabs
    {
        /// <summary>
        /// These are static, so all instances share them; Launch resets them on each call.
        /// </summary>
        static Func<Language, Task> Then;
        static bool DoSelectUserLanguage;
        static Language SelectedLanguage;
        bool TappingInProccess;

        public static Task Launch(Func<Language, Task> then = null, bool doSelectUserLanguage = true, object navParams = null)
        {
            DoSelectUserLanguage = doSelectUserLanguage;
            Then = then;
            SelectedLanguage = null;
            return Nav.Forward<SelectLanguage>(navParams);
        }

        public async Task Done()
        {
            if (Then == null)
                await Challenge.BackOrLaunch();
            else
            {
                await Waiting.Show();
                await Then(SelectedLanguage);
            }
        }

        public async Task SelectActiveLanguages()
        {
            LanguageListView.Descendents<LanguageRow>().Do(x => x.SelectActive(SelectedLanguage));
        }

        public override async Task OnInitializing()
        {
            await base.OnInitializing();

            SearchBox.UserTextChanged.Handle(OnSearch);

            // The heading is hidden when the page only collects a language for the callback.
            await TitleTextView.IgnoredAsync(!DoSelectUserLanguage);
            ContinueButton.Translate();
        }

        public Task OnSearch()
        {
            return Thread.Pool.Run(async () =>
            {
                if (SearchBox.Text.Length == 0)
                    await LanguageListView.UpdateSource(Language.All);
                else
                {
                    // This is a case-insensitive substring match on Name; an empty box restores
                    // the full list instead.
                    var items = Language.All.Where(i => i.Name.Contains(SearchBox.Text, caseSensitive: false)).ToArray();
                    await LanguageListView.UpdateSource(items);
                }
            });
        }

        async Task Continue()
        {
            if (TappingInProccess) return;

            // Until a row has been tapped, Continue only shows this toast.
            if (SelectedLanguage == null)
            {
                await Alert.Toast("Select your native language first.");
                return;
            }

            // The flag is cleared in finally once the selection's work has completed.
            TappingInProccess = true;

            try
            {
                // When not in user-language mode and no callback was given, Continue does nothing
                // further.
                if (DoSelectUserLanguage)
                    await SelectUserLanguage();
                else if (Then != null) await Then(SelectedLanguage);
            }
            finally
            {
                TappingInProccess = false;
            }
        }

        async Task SelectUserLanguage()
        {
            await Waiting.Show();
            UserSession.Current.Select(SelectedLanguage);

            // The download toast is shown only for languages other than English, and the code does
            // not wait for it.
            if (SelectedLanguage.ShortCode != "en")
                Alert.Toast("Downloading translations…", false, x => x.Duration = 2.Seconds()).RunInParallel();

            // This compares references: translations are shown unless NativeLanguage is the very
            // Language.English instance.
            UserSession.Current.SeeTranslations = (object)User.NativeLanguage != (object)Language.English;

            // Waiting stays visible through the load and is hidden before either Done or an error
            // toast. On failure, the toast wording depends on Session.IsOnline.
            var succeeded = await Translation.LoadTranslations();

            await Waiting.Hide();

            if (succeeded) await Done();
            else if (await Session.IsOnline())
                Alert.Toast("Failed to download translations. Connected to network?", true).RunInParallel();
            else Alert.Toast("Connect to the network to download translations.", true).RunInParallel();
        }

        public partial class LanguageRow
        {
            public async Task RowTapped()
            {
                var language = Item.Value;
                var parent = this.FindParent<SelectLanguage>();
                if (parent == null || language == null) return;

                SelectedLanguage = language;

                await parent.SelectActiveLanguages();
            }

            public void SelectActive(Language selected)
            {
                // Rows match on ShortCode, so only the chosen language's row gets the active
                // state.
                FindDescendent<Stack>().PseudoCssState = "active".OnlyWhen(selected.ShortCode == Item.Value.ShortCode);
            }
        }
    }
}
