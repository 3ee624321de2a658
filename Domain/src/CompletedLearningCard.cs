/*
 * A card marking finished learning, titled "Well done" instead of "Review".
 */
namespace Domain;

public class CompletedLearningCard : Card
{
    public override string PageTitle => "Well done";
}
