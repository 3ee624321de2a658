/*
 * Completion card whose subtitle counts the new words learnt today.
 */
using Domain;

namespace UI.Modules
{
    class LearnCompletedCard : CompletedCard
    {
        protected override string GetMessage() => $"You have learnt " + "new word".ToCountString(Today.Learnt.Length) + " today.";
    }
}
