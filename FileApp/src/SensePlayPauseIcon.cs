/*
 * Sets the icon's spoken text from a word sense's definition and its longest example.
 */
using Domain;
using Olive;

class SensePlayPauseIcon : DynamicPlayPauseIcon
{
    public WordSense Sense
    {
        set
        {
            // The longest example follows, led by ". For example, ".
            Text = value.Definition + value.GetExamples().WithMax(x => x.Length).WithPrefix(". For example, ");
        }
    }
}
