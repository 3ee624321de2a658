/*
 * After the base button loads the content and index, the displayed content is passed through
 * Translate.
 */
using System.Threading.Tasks;
using Olive;
using Zebble;

namespace UI.Modules
{
    class TranslatableDefaultChoiceButton : DefaultChoiceButton
    {
        public override Task Load(string content, int index)
        {
            base.Load(content, index);

            ContentValue.Translate();

            return Task.CompletedTask;
        }
    }
}
