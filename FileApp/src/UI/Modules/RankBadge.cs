/*
 * A badge that shows a word's rank, as in "#1,234", and opens an alert explaining that rank when
 * tapped. It is violet, or grey in dark mode. Word and Rank should both be set before a tap, since
 * the explanation reads both.
 */
using System.Threading.Tasks;
using Domain;
using Olive;
using Zebble;

namespace UI.Modules
{
    public class RankBadge : TextView
    {
        Word word;
        int rank;

        public override async Task OnInitialized()
        {
            await base.OnInitialized();

            this.Size(70, 24).TextAlignment()
                .BorderRadius(null, null, null, null, 5).Background(Session.IsDark ? Domain.SolveRioColors.Grey3 : Domain.SolveRioColors.Violet)
                .Font(12, color: Domain.SolveRioColors.White);

            Tapped.Handle(() => Alert.Show(@$"Ranked #{rank:N0}", Explain()));
        }

        string Explain()
        {
            return @$"'{word}' is the {rank.ToOrdinal()} most important English {word.Type.ToString().ToLower()} for you. " +
                   @$"This is calculated based on how frequently people use '{word}' in general, and also in the domain of your selected professions.";
        }

        public Word Word { set => word = value; }
        public int Rank
        {
            get => rank;
            set
            {
                rank = value;
                // N0 adds group separators and no decimals, so 1234 shows as "#1,234" in the
                // current culture.
                Text = $@"#{rank:N0}";
            }
        }
    }
}
