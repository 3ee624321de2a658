/*
 * Regular text with 15 padding, font size 17 and content-fitted height.
 */
using Zebble;

internal class DefinitionText : Regular
{
    public DefinitionText() => this.Padding(15).Font(size: 17).Height.Set(Length.AutoStrategy.Content);
}
