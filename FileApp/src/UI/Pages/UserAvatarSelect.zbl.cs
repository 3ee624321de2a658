/*
 * Fills the modal with a 4-by-5 grid of avatar images once it is shown, after removing the bottom
 * buttons.
 */
namespace UI.Pages
{
    using System.Threading.Tasks;
    using Zebble;

    partial class UserAvatarSelector : BaseModal
    {
        public override async Task OnInitialized()
        {
            await base.OnInitialized();
            await BottomButtons.IgnoredAsync();
            Title.Set("Choose your avatar ");

            var index = 1;
            var avatarSrc = "/Images/avatar";

            await WhenShown(() =>
            {
                // index goes from 1 to 20, with 5 per row, so the images "Avatar (1).png" to
                // "Avatar (20).png" make 4 rows.
                while (index <= 20)
                {
                    var row = new Row();
                    for (var column = 0; column < 5; column++)
                    {
                        row.Add(new AvatarImage
                        {
                            Path = $"{avatarSrc}/Avatar ({index}).png",
                            Title = $"Avatar ({index})"
                        });
                        index++;
                    }

                    Content.Add(row);
                }
            });
        }
    }
}
