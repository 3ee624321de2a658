/*
 * Opens the news reader at the URL in Args, setting ReadNews.Url before navigating.
 */
using System.Threading.Tasks;
using UI;
using UI.Pages;

namespace Domain.Services
{
    class ReadMoreCommand : Command
    {
        public override async Task Run()
        {
            ReadNews.Url = Args;
            await Nav.Forward<ReadNews>();
        }
    }
}
