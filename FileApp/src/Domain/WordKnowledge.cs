/*
 * Five knowledge states for a word; Knew is the default zero value.
 */
namespace Domain
{
    public enum WordKnowledge { Knew, ToLearn, ProbablyKnew, NotFound, Uncertain }
}
