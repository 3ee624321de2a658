/*
 * The only step in Run removes HTML tags from Args.
 */
using System.Threading.Tasks;
using UI;

namespace Domain.Services
{
    class QuoteMoreOptionCommand : Command
    {
        public override async Task Run() => Args.RemoveHtmlTags();
    }
}
