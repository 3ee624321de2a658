/*
 * Style rule for elements with the head class inside a WordListFullMap. It sets the Poppins light
 * font, vertical padding of 3, horizontal padding of 8 and a bottom margin of 2.
 */
namespace File_App.UI.Styles.Common
{
    using System.Threading.Tasks;
    using global::UI.Pages;
    using Olive;
    using Zebble;
    using Zebble.Services;

    /// <summary>
    /// Rule: A selector of type "WordListFullMap .head"
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"App.UI/Styles/Templates/Basics.scss:49", @"WordListFullMap .head")]
    [CssBody(@"padding: 3px 8px; margin-bottom: 2px; font-family: ""Poppins-Light.otf#Poppins"";")]
    class WordListFullMapHeadCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // The ancestor sought is a WordListFullMap from UI.Pages. The head class on the view
            // itself is not checked here.
            view = CssEngine.FindParentByType<WordListFullMap>(view);
            if (view is null)
                return false;
            return true;
        }

        public override Task Apply(View view)
        {
            // The font name keeps the file and the family in one string, split by #, as written in
            // the CssBody.
            view.Css.Font.Name = @"Poppins-Light.otf#Poppins";
            view.Css.Padding(vertical: 3, horizontal: 8);
            view.Css.Margin.Bottom = (Length.LengthRequest)2;
            return Task.CompletedTask;
        }
    }
}
