/*
 * The two outcomes of the explore prompt: knew or to learn.
 */
namespace Domain
{
    public enum UserWordChoice
    {
        Knew,
        ToLearn
    }
}
