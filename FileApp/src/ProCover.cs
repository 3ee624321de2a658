/*
 * Covers its container with a semi-transparent checkerboard, a lock icon and a "View" label at
 * z-index 10. Tapping it launches the ReasonVideos page for the PhotoVideo pro feature. Images
 * follow the dark or light session setting, and the lock and label are laid out in pre-render from
 * the cover's actual height.
 */
using System.Threading.Tasks;
using Domain;
using Zebble;
using UI;
using UI.Pages;

class ProCover : Canvas
{
    readonly ImageView Image = new ImageView().Opacity(0.8f).Background(Session.IsDark ? Colors.Transparent : "#EFF2F8").Size(100.Percent());
    readonly TextView ProText = new TextView("View").TextAlignment(Alignment.Center).Size(100.Percent()).Font(12, true, color: SolveRioColors.Text);
    readonly ImageView Lock = new ImageView();

    public ProCover()
    {
        this.Size(100.Percent()).ZIndex(10);
        Tapped.Handle(() => ReasonVideos.Launch(ProFeature.PhotoVideo));
    }

    public override async Task OnInitializing()
    {
        await base.OnInitializing();

        await Add(Image, awaitNativeAttachment: false);
        await Add(Lock, awaitNativeAttachment: false);
        await Add(ProText, awaitNativeAttachment: false);
    }

    public override async Task OnPreRender()
    {
        await base.OnPreRender();

        Image.BackgroundImagePath = !Session.IsDark ? "Images/Checkerboard.png" : "Images/Checkerboard-Dark.png";
        Image.BackgroundImageStretch = Stretch.Fill;

        Lock.Path = !Session.IsDark ? "Images/Icons/black/ProCover-Lock.png" : "Images/Icons/white/ProCover-Lock.png";
        Lock.MiddleAlign(false);
        Lock.Alignment = Alignment.Center;
        // The lock takes 30% of the cover's height; for example, a 200 px cover gives a 60 px
        // lock.
        Lock.Height(ActualHeight * 0.3);

        // The label moves down by 90% of the lock height, from its current Y, to sit below the
        // centered lock.
        ProText.Y(ProText.ActualY + Lock.ActualHeight * 0.9);
    }
}
