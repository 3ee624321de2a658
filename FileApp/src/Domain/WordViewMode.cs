/*
 * Five view modes for a word; Remind is the default zero value.
 */
namespace Domain
{
    public enum WordViewMode
    {
        Remind,
        CheckExamples,
        Initial,
        Discover,
        PickImages,
    }
}
