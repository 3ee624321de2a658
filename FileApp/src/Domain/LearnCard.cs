/*
 * Card for learning a word. Its text shows the learning itself when that is a subclass of
 * Learning, and otherwise "Learn" followed by the word.
 */
namespace Domain
{
    class LearnCard : Card
    {
        public LearnCard(Learning learning) : base(learning) { }

        public override string Nature => GetType().Name;

        public override string ToString()
        {
            if (Learning.GetType() != typeof(Learning)) return Learning.ToString();

            return "Learn " + Learning.Word;
        }

        public override string PageTitle => "Learn";
    }
}
