/*
 * Base for review cards: Nature gives the learning's type name when the word has a learning, and
 * otherwise the card's own type name.
 */
namespace Domain;
public class Card
{
    Word Word;

    public Learning Learning => Word?.Learning();

    public Card(Learning learning = null) => Word = learning?.Word;

    public override string ToString() => Nature;

    public virtual string Nature => Learning?.GetType().Name ?? GetType().Name;

    public virtual string PageTitle => "Review";
}
