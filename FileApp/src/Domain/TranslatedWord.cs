/*
 * Holds a text with its translation, target language and detected source language.
 */
namespace Domain
{
    public class TranslatedWord
    {
        public string OriginalText;
        public string TranslatedText;
        public string TargetLanguage;
        public string DetectedSourceLanguage;
    }
}
