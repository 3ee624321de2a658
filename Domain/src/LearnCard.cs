/*
 * Card introducing a word being learned; its page title is always "Learn".
 */
namespace Domain
{
    public class LearnCard : Card
    {
        public LearnCard(Learning learning) : base(learning)
        {
        }

        public override string Nature => GetType().Name;

        /// <summary>
        /// A plain Learning shows "Learn " plus the word, while subclasses use their own text.
        /// </summary>
        public override string ToString() => Learning.GetType() == typeof(Learning) ? "Learn " + Learning.Word : Learning.ToString();

        public override string PageTitle => "Learn";
    }
}
