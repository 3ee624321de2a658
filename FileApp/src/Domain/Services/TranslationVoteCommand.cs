/*
 * Sends the user to pick a native language if none is set. Otherwise it builds a translation
 * voting list for the word's sense and passes it, with the sense ID, to the word's web content.
 * Each translation of the word becomes an HTML option div, marked selected when it is already
 * among that sense's translations.
 */
using Domain;
using System;
using System.Linq;
using System.Threading.Tasks;
using UI.Pages;
using Zebble;

namespace Domain.Services
{
    class TranslationVoteCommand : Command
    {
        string TranslationTemplate => "<div class=\"option #SELECTED-CLASS#\">#TRANSLATION#</div>";

        public override async Task Run()
        {
            if (User.Current.NativeLanguage == null) await Nav.Forward<SelectLanguage>();
            else
            {
                var sense = await Word.GetSense(Args);

                var allWordTranslations = Translation.For(Word.Text);

                // Stops silently when the sense or the word's translations are missing.
                if (sense == null || allWordTranslations == null) return;

                var initialSelectionofTranslations = allWordTranslations.For(sense);

                var translations = allWordTranslations.All().Select(t => Render(t, initialSelectionofTranslations.Contains(t))).ToLinesString();

                WordContent.EvaluateJavaScriptFunction("launchTranslationSelection", translations,sense.ID);
            }
        }

        /// <summary>
        /// For example "casa" selected gives &lt;div class="option selected"&gt;casa&lt;/div&gt;;
        /// unselected leaves class "option " with a trailing space.
        /// </summary>
        string Render(string translation, bool isSelected)
        {
            return TranslationTemplate
                                  .Replace("#TRANSLATION#", translation)
                                  .Replace("#SELECTED-CLASS#", isSelected ? "selected" : string.Empty);
        }
    }
}
