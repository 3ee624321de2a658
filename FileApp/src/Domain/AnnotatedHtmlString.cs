/*
 * Turns an HTML text into markup where the forms of one main word are coloured violet. Optionally,
 * other words the user has some knowledge of become links that carry their knowledge level.
 */
namespace Domain;

using UI;

class AnnotatedHtmlString
{
    readonly string Content;
    readonly string[] AllForms;

    /// <summary>False colours only the main word's forms, leaving other words plain.</summary>
    public bool HighlightEverything = true;

    public AnnotatedHtmlString(string content, Word mainWord)
    {
        Content = content;
        AllForms = mainWord.GetAllForms();
    }

    /// <summary>
    /// Takes the words of the tag-stripped text, minus tokens that also occur inside markup and
    /// entities, so those are not repainted.
    /// </summary>
    string[] WordsToHighlight() => WordHelper.ExtractWords(Content.RemoveHtmlTags()).Except("span", "class", "a", "quot", "amp").ToArray();

    public override string ToString()
    {
        // Empty content gives null, not an empty string.
        if (Content.IsEmpty()) return null;

        return Content.Transform(WordsToHighlight(), Paint);
    }

    string Paint(string word)
    {
        //only color the single word. phrases have whitespaces in them ruining tags//
        if (AllForms.Contains(word))
        {
            // This span is returned without HTML-escaping the word.
            return $"<span style=\"color:{SolveRioColors.Violet};\">{word}</span>";
        }

        if (!HighlightEverything) return word.HtmlSafe();

        var solveRioWord = Words.ByAnyForm(word);
        word = word.HtmlSafe();
        var knowledge = UserSession.Knowledge.Of(solveRioWord);
        if (solveRioWord is null || knowledge == WordKnowledge.Unknown) return word;
        // The class gets the knowledge value in lower case, and data-word holds the URL-encoded
        // word key.
        return $@"<a class=""word {knowledge.ToString().ToLower()}"" data-word=""{solveRioWord.Key.UrlEncode()}"">{word}</a>";
    }

}
