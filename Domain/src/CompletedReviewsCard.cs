/*
 * A card marking finished reviews, titled "All done" instead of "Review".
 */
namespace Domain;
public class CompletedReviewsCard : Card
{
    public override string PageTitle => "All done";
}
