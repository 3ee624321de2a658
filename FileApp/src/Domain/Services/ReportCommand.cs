/*
 * Maps a one-letter content code from the pipe-separated arguments to a content type name, then
 * opens the report popup with the word, that type and the content ID.
 */
using System.Threading.Tasks;
using UI.Pages;
using Zebble;

namespace Domain.Services
{
    class ReportCommand : Command
    {
        public override async Task Run()
        {
            var parameters = Args.Split('|');

            var contentType = string.Empty;

            // Codes v, q, s and n become Video, Quote, Music and News; any other first part passes
            // through unchanged.
            switch (parameters[0])
            {
                case "v":
                    contentType = "Video";
                    break;
                case "q":
                    contentType = "Quote";
                    break;
                case "s":
                    contentType = "Music";
                    break;
                case "n":
                    contentType = "News";
                    break;
                default:
                    contentType = parameters[0];
                    break;
            }
            // Needs at least two parts; for example "v|42" gives ContentType Video and ContentID
            // "42".
            await Nav.ShowPopUp(new ReportContent(), new { Word, ContentType = contentType, ContentID = parameters[1] }, PageTransition.SlideUp);
        }

    }
}
