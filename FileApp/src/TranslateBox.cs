/*
 * Shows a message translated into the user's native language, or into English when none is set,
 * and stays hidden until the translation arrives. Before translating, forms of the attached word
 * are unquoted and swapped for placeholders, then restored afterwards, so the studied word
 * survives untranslated.
 */
using Domain;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Zebble;

class TranslateBox : Bold
{
    public TranslateBox() : base(null)
    {
        this.Font(size: 14).Margin(top: 10).TextColor(SolveRioColors.Text4);
        // A centred alignment is kept; otherwise text aligns right for right-to-left languages and
        // left for others.
        TextAlignment = TextAlignment == Alignment.Centre ? Alignment.Centre : Language.IsRightToLeft ? Alignment.Right : Alignment.Left;
        Ignored = true;
    }

    public Word Word { get; set; }

    string originalText;
    public string OriginalText
    {
        get => originalText;
        set
        {
            // A new message clears and hides the old translation; assigning the same value leaves
            // it untouched.
            if (value != originalText)
            {
                Text = null;
                Ignored = true;
                originalText = value;
            }
        }
    }

    static Language Language => UserSession.Current.NativeLanguage ?? Language.English;

    public async Task TranslateMessage()
    {
        if (OriginalText.IsEmpty()) return;

        var text = OriginalText;

        var replace = new List<string>();
        if (Word != null)
        {
            var ordered = Word.GetAllForms().OrderByDescending(x => x.Length);
            foreach (var item in ordered)
                text = text.ReplaceWholeWord($"‘{item}’", item)
                           .ReplaceWholeWord($"'{item}'", item)
                           .ReplaceWholeWord($"\"{item}\"", item)
                           .ReplaceWholeWord($"“{item}”", item);

            // Longest forms go first. With forms "running" and "run", "Go running" becomes "Go
            // X0", and "run" no longer matches, so replace holds just "running".
            foreach (var item in ordered)
                if (text.ContainsWholeWord(item))
                {
                    text = text.ReplaceWholeWord(item, "X" + replace.Count);
                    replace.Add(item);
                }
        }

        text = await UserExtensions.Translate(Language, text);
        if (text.Contains("Translation failed")) return; // hide if failed

        // A right-to-left result that starts with a placeholder gets a localized tip label in
        // front.
        if ((Language).IsRightToLeft && text.StartsWith("X"))
            text = PrefixTip().WithSuffix(": ") + text;

        replace.Do((x, i) =>
        text = text.ReplaceWholeWord("X" + i, x));

        Text = text;
        await this.IgnoredAsync(false);
    }

    static string PrefixTip()
    {
        return Language.ShortCode switch
        {
            "fa" => "نکته",
            "ar" => "نصيحة",
            "iw" => "עֵצָה",
            "ps" => "ټیپ",
            "ur" => "ٹپ",
            "yi" => "עצה",
            _ => null
        };
    }
}
