/*
 * Defines the ad kinds and the content category codes; category values are explicit and have gaps.
 */
namespace Domain
{
    enum AdType
    {
        Unrewarded = 0,
        Rewarded = 1,
        Message = 2
    }

    public enum CategoryType
    {
        People = 1,
        Topic = 2,
        Exam = 3,
        MovieAndTvShows = 7,
        Profession = 8,
        Phrase = 10
    }
}
