/*
 * Shows and hides one shared waiting indicator, optionally with a blocking backstage behind it.
 * Both views are added to the root view on the first show. A static Busy flag, polled every half
 * second, keeps Show and Hide from running their UI steps at the same time. Each Show stamps a new
 * Version, which a versioned Hide must match.
 */
using System;
using System.Threading.Tasks;
using Olive;
using Zebble;

class SolveRioWaiting
{
    static readonly Backstage Backstage = new Backstage();

    static readonly LottieView Indicator = new LottieView().Data(Device.IO.File("images/waiting.json").ReadAllText())
                .Size(150).Center();

    static bool Busy;
    static Guid Version;

    public static async Task Show(bool block = true)
    {
        while (Busy) await Task.Delay(500.Milliseconds());
        Busy = true;
        try
        {
            Version = Guid.NewGuid();

            // The views are attached to the root only once; later shows reuse them.
            if (Indicator.Parent == null)
                await View.Root.AddRange(new View[] { Backstage, Indicator });

            await UIWorkBatch.Run(async () =>
            {
                // When block is false, only the indicator is raised and the backstage keeps its
                // current state.
                if (block) await Backstage.Show();
                await Indicator.Visible().BringToFront();
            });
        }
        finally { Busy = false; }
    }

    public static Task Hide(Guid? version = default)
    {
        return UIWorkBatch.Run(async () =>
        {
            while (Busy) await Task.Delay(500.Milliseconds());
            Busy = true;
            try
            {
                // A hide whose version does not match the current one is ignored.
                if (version is not null && !version.Value.Equals(Version)) return;
                if (Indicator.Parent == null) return;
                await Indicator.Hide().SendToBack();
                await Backstage.Hide();
            }
            finally { Busy = false; }
        });
    }
}
