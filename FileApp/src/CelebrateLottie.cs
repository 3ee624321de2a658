/*
 * Plays a full-screen celebration animation over the root view, alternating between two animation
 * files on each show. Buffer downloads those files ahead of time in the background.
 */
using UI;
using System;
using System.Linq;
using System.Threading.Tasks;
using Olive;
using Zebble;

class CelebrateLottie : Lottie
{
    static int Index = 0;
    static readonly string[] Files = new[] { 4, 5 }.Select(i => $"Celebrate/{i}.json").ToArray();

    public CelebrateLottie()
    {
        this.Absolute().X(0).Y(0);
        Width.BindTo(Root.Width);
        Height.BindTo(Root.Height);
    }

    /// <summary>
    /// Fire-and-forget: waits three seconds before each download and ignores failures, so one bad
    /// file does not stop the next.
    /// </summary>
    public static async void Buffer()
    {
        foreach (var file in Files)
            try
            {
                await Task.Delay(3.Seconds());
                await Lottie.Download(file).ConfigureAwait(false);
            }
            catch { }
    }

    public static async Task Show()
    {
        try
        {
            var lottie = new CelebrateLottie { File = Files[Index] };
            await Root.Add(lottie);

            // Round-robin: with two files, Index goes 0, 1, 0, so consecutive shows alternate.
            Index = (Index + 1) % Files.Length;

            // The animation plays fully visible for 1.5 seconds, then fades out and is removed.
            await Task.Delay(1500);
            await lottie.AnimateLongAsync(x => x.Opacity(0));
            await lottie.RemoveSelf();
        }
        catch { }
    }
}
