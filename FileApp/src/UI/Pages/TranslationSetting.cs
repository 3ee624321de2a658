/*
 * Settings page for where translations appear: Never, or one of three TranslationLocation values
 * whose enum names serve as Ids and whose literal forms serve as titles. Choosing a location turns
 * translations on, launches the language picker when no native language is set, saves the user and
 * clears the UI cache.
 */
using Domain;
using System.Collections.Generic;
using System.Threading.Tasks;
using Zebble;

namespace UI.Pages
{
    public class TranslationSetting : SingleSettingPage
    {
        public override async Task OnInitializing()
        {
            await base.OnInitializing();
            IntroTitle.Set("Translation choice");
            Desc.Set("Where do you want to see the translations?");
        }

        public override async Task OnPreRender()
        {
            await base.OnPreRender();
            var active = false;
            foreach (var box in SettingBoxes)
            {
                var settingValue = box.Data<Intro.SettingOption>("Setting");
                // Once a box is marked active, every later box is skipped without having its state
                // set.
                if (active) continue;

                // With translations off, Never is the active choice; otherwise each title is
                // compared with the literal form of the user's location.
                if (!User.Current.SeeTranslations && settingValue.Title == "Never")
                    active = true;
                else
                    active = settingValue.Title == User.Current.GetTranslationLocation().ToString().ToLiteralFromPascalCase();

                await box.SetPseudoCssState("active", active);
            }
        }

        protected override async Task BoxTapped(TouchEventArgs arg)
        {
            await base.BoxTapped(arg);

            var loc = Setting.Id.ToString();
            // Never only switches translations off and leaves the stored location unchanged.
            if (loc == "Never")
            {
                User.Current.SeeTranslations = false;
            }
            else
            {
                User.Current.SeeTranslations = true;
                User.Current.TranslationLocation = loc;

                if (User.Current.SeeTranslations && User.Current.NativeLanguage == null)
                {
                    // When no native language is set, the language picker is launched before
                    // saving.
                    await SelectLanguage.Launch();
                }
            }

            UserFile.SaveInBackground();
            // This runs after every choice, including Never.
            await UIContext.ClearCache();
        }

        protected override List<Intro.SettingOption> GetItems()
        {
            var result = new List<Intro.SettingOption>
            {
                new Intro.SettingOption("Never") { Id = "Never" },
                new Intro.SettingOption(TranslationLocation.BeforeEnglishDefinitions.ToString().ToLiteralFromPascalCase())
                {
                    Id = TranslationLocation.BeforeEnglishDefinitions.ToString()
                },
                new Intro.SettingOption(TranslationLocation.AfterEnglishDefinitions.ToString().ToLiteralFromPascalCase())
                {
                    Id = TranslationLocation.AfterEnglishDefinitions.ToString()
                },
                new Intro.SettingOption(TranslationLocation.PerEnglishDefinition.ToString().ToLiteralFromPascalCase())
                {
                    Id = TranslationLocation.PerEnglishDefinition.ToString()
                },
            };
            return result;
        }
    }
}
