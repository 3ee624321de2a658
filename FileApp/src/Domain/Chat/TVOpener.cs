/*
 * Asks for an example of the word drawn from a random liked film or TV subject, or returns null
 * when there is none.
 */
using Olive;
using System.Linq;

namespace Domain.Chat
{
    class TVOpener : Opener
    {
        public override string GetExample(Word word)
        {
            // The parent group name loses its last character and is wrapped as " the ... ". For
            // parent "Xs" and name "Y." this gives " the X Y"; without a parent only the name
            // remains.
            var series = UserSession.Current.Subjects.Liked(CategoryType.MovieAndTvShows).Select(x => x.ParentGroup?.Name.TrimEnd(1).WithWrappers(" the ", " ") + x.Name.Remove(".")).PickRandom();
            if (series.IsEmpty()) return null;

            // A trailing parenthetical is cut from the first "(" onward, so "Y (Z)" becomes "Y ".
            if (series.EndsWith(")")) series = series.RemoveFrom("(");

            return new[] { "Would you like", "Can you think of", "How about" }.PickRandom() + $" an example for '{word}' about " + series + "?";
        }
    }
}
