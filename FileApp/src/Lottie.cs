/*
 * Shows a Lottie animation, 200 units tall, fetched as UTF-8 JSON from the configured "cdn"
 * endpoint under /animation/. Each time the view is shown or its page revisited it clears its
 * children, waits 250 ms, then downloads and adds a fresh LottieView. An empty File or disposal
 * stops it, and any failure is swallowed, leaving the canvas empty.
 */
using Olive;
using System.Text;
using System.Threading.Tasks;
using Zebble;

internal class Lottie : Canvas
{
    public Lottie() => this.Height(200);

    public virtual string File { get; set; }

    public override async Task OnRendered()
    {
        await base.OnRendered();

        await WhenShownOrPageRevisited(async () =>
        {
            await ClearChildren();

            await Task.Delay(250.Milliseconds());
            if (File.IsEmpty() || IsDisposing) return;

            try
            {
                var jsonStringData = await Download(File).ConfigureAwait(false);
                // Checked again because disposal may begin during the download.
                if (IsDisposing) return;

                var lottieView = new LottieView().Size(Length.AutoStrategy.Container).Data(jsonStringData);

                await Add(lottieView);
            }
            catch { }
        });
    }

    protected static async Task<string> Download(string file)
    {
        return (await Device.Network.FromCacheOrDownload((SolveRio.ConfiguredEndpoints.Of("cdn", "https://cdn.vocab.example") + "/animation/" + file).AsUri(), 2, 30))
            .ToString(Encoding.UTF8);
    }
}
