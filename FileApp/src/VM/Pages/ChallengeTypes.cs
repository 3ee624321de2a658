/*
 * Copies the user's choice of three challenge types into toggles and flips them in memory on each
 * tap. On save it rebuilds the user's comma-separated list of types, records each toggle's state
 * for analytics, stores the user file and goes back.
 */
using System.Linq;
using System.Threading.Tasks;
using Domain;
using Olive;
using Zebble.Mvvm;

namespace VM.Pages
{
    /// <summary>
    /// Lets the user switch challenge types on and off; nothing is stored until Save.
    /// </summary>
    class ChallengeTypes : FullScreen
    {
        static readonly AnalyticsScope SettingsScope = Analytics.Navigation["Settings"];
        static User User => UserSession.Current;

        public readonly Bindable<bool> IsGivenExampleConfirmRememberingSelected = new();
        public readonly Bindable<bool> IsGivenDefinitionPickSpellingSelected = new();
        public readonly Bindable<bool> IsGivenAudioPickSpellingSelected = new();

        /// <summary>
        /// Each launch reloads the toggles from the stored list, so toggling left unsaved on an
        /// earlier visit is dropped.
        /// </summary>
        public static Task Launch() => Forward<ChallengeTypes>(x =>
        {
            x.IsGivenExampleConfirmRememberingSelected.Set(User.Wants(ChallengeType.GivenExampleConfirmRemembering));
            x.IsGivenDefinitionPickSpellingSelected.Set(User.Wants(ChallengeType.GivenDefinitionPickSpelling));
            x.IsGivenAudioPickSpellingSelected.Set(User.Wants(ChallengeType.GivenAudioPickSpelling));
        });

        public void TapGivenExampleConfirmRemembering() => IsGivenExampleConfirmRememberingSelected.Set(!IsGivenExampleConfirmRememberingSelected.Value);
        public void TapGivenDefinitionPickSpelling() => IsGivenDefinitionPickSpellingSelected.Set(!IsGivenDefinitionPickSpellingSelected.Value);
        public void TapGivenAudioPickSpelling() => IsGivenAudioPickSpellingSelected.Set(!IsGivenAudioPickSpellingSelected.Value);

        public async Task TapSave()
        {
            var choices = new[]
            {
                (Type: ChallengeType.GivenExampleConfirmRemembering, Selected: IsGivenExampleConfirmRememberingSelected.Value),
                (Type: ChallengeType.GivenDefinitionPickSpelling, Selected: IsGivenDefinitionPickSpellingSelected.Value),
                (Type: ChallengeType.GivenAudioPickSpelling, Selected: IsGivenAudioPickSpellingSelected.Value)
            };

            // Only the switched-off types are left out; the types not shown here stay as they were.
            var deselected = choices.Where(x => !x.Selected).Select(x => x.Type).ToArray();
            // Keeps each type the user already wanted or that is shown on this page, then removes
            // the switched-off ones. Example: the user wanted the example type and a type not on
            // this page, then switches definition on and audio off. The candidates are all four,
            // minus audio, which leaves example, definition and the unlisted type.
            var kept = System.FastEnum<ChallengeType>.All.Where(x => User.Wants(x) || choices.Any(c => c.Type == x)).Except(deselected);
            User.ChallengeTypes = kept.ToString(",");

            // One record is made per shown type with its on or off state, whether or not it
            // changed.
            choices.Do(x => SettingsScope.Record("ChangeType " + (x.Selected ? "on" : "off"), new { Name = x.Type.ToString() }));
            await UserFileStore.Save();
            await Back();
        }
    }
}
