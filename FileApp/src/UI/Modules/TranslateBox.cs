/*
 * Holds a message's text in a box that starts hidden and is linked to a translate button. SetText
 * stores the text and hides the button when an Iranian user gets purely Persian text.
 * TranslateMessage translates the stored text into the user's native language, shows the result
 * and reveals the box. It also hides the button when the translation matches the original,
 * ignoring case.
 */
using Domain;
using Olive;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Zebble;


namespace UI.Modules
{
    public class TranslateBox : Light
    {
        public string OriginalText;
        public TranslateButton TranslateButton;

        public TranslateBox(TranslateButton translateButton)
        {
            this.Margin(right: 65, left: 55)
            .Padding(8)
            .Font(13)
            .Margin(top: -3, bottom: 10);
            TranslateButton = translateButton;
            // Stays hidden until TranslateMessage has produced text.
            Ignored = true;
        }

        public async Task SetText(string text)
        {
            if (IsTextPersian(text))
            {
                await TranslateButton.IgnoredAsync(true);
            }
            OriginalText = text;
        }

        string TranslatedText;
        public async Task TranslateMessage()
        {
            // With no text stored by SetText, no translation request is made and the box stays
            // hidden.
            if (OriginalText.IsEmpty())
                return;

            var text = await UserSession.Current.NativeLanguage.Translate(OriginalText);
            Text = TranslatedText = text;

            this.TextAlignment(UserSession.Current.NativeLanguage.IsRightToLeft ? Alignment.TopLeft : Alignment.TopRight);
            if (OriginalText.Equals(TranslatedText, caseSensitive: false))
            {
                await TranslateButton.IgnoredAsync(true);
            }
            await this.IgnoredAsync(false);
        }

        bool IsTextPersian(string text)
        {
                // Every character must fall in U+0600 to U+06FF, so a message containing a space
                // or a Latin letter does not match.
                return UserSession.Current.IsIranian() && Regex.IsMatch(text, @"^[\u0600-\u06FF]+$");
        }
    }
}
