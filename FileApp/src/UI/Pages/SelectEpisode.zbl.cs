/*
 * A page that lists one centered button per episode for a given series and season, both read from
 * navigation parameters. Markup binds the title and season label to the Series and Season
 * bindables. CreateButtons rebuilds the buttons when the page opens and again when it is
 * revisited. A tap goes through Next, which asks non-pro users to confirm through a pro-feature
 * prompt. LaunchVideo then loads the episode's list and opens WordVideoListSummary.
 */
namespace UI.Pages
{
	using Zebble;
    using System;
    using System.Collections.Generic;
    using System.Dynamic;
    using System.Threading.Tasks;
    using Zebble.Device;
    using Olive;
    using UI;

    [Olive.EscapeGCop("Auto-generated")]
	public partial class SelectEpisode : UI.Templates.Default
	{
		public Stack OptionsContainer;
        
        protected override async Task InitializeFromMarkup()
        {
            await base.InitializeFromMarkup();
            Title = "Watch Prep";

            var __middle1 = new Middle();
            {
                var __contentFrame1 = new ContentFrame();
                {
                    var __textView1 = new TextView
                    {
                        CssClass = "title",
                    }
                    .Bind(x => x.Text, Series, x => x?.Title);
                    var __textView2 = new TextView()
                    .Bind(x => x.Text, Season, x => $"{"Season"} " + x)
                    .Set(x =>
                    {
                        x.Style.Font.Size = 18;
                    })
                    .Set(x =>
                    {
                        x.Style.TextAlignment = Alignment.Center;
                    });
                    this.OptionsContainer = new Stack
                    {
                        Id = "OptionsContainer",
                    };
                    await __contentFrame1.AddRange(new View[]
                    {
                        __textView1,
                        __textView2,
                        this.OptionsContainer,
                    });
                }
                await __middle1.Add(__contentFrame1, AddOptions.DontWaitForLayoutCycle);
            }
            await this.Body.Add(__middle1, AddOptions.DontWaitForLayoutCycle);
        }
	}
}
namespace UI.Pages
{
    using Zebble;
    using Domain;
    using System;
    using System.Threading.Tasks;
    using System.Collections.Generic;
	using Olive;

    public partial class SelectEpisode
	{
        Bindable<VideoSearchItem> Series = new Bindable<VideoSearchItem>();
        Bindable<int> Season = new Bindable<int>();

        public override async Task OnInitializing()
        {
            await base.OnInitializing();

            // The parameter names "Series" and "Season" match the anonymous object that
            // SelectSeason passes to Nav.Forward.
            Series.Value = Nav.Param<VideoSearchItem>(nameof(Series));
            Season.Value = Nav.Param<int>(nameof(Season));

            // CreateButtons clears the container first, so running it again on a revisit does not
            // duplicate buttons.
            await NowAndOnPageRevisiting(CreateButtons);
        }

        public async Task Next(int episode)
        {
            if (!Store.HasPro())
            {
                // Without pro, the launch is passed as a callback to the ProFeature prompt instead
                // of running directly.
                await ProFeature.Watch(key: "episode").Show(() => LaunchVideo(episode));
                return;
            }

            await LaunchVideo(episode);
        }

        async Task LaunchVideo(int episode)
        {
            await Waiting.Show();

            try
            {
                var list = await VideoDatabase.GetEpisode(Series.Value.Id, Season.Value, episode);
                // A missing episode is turned into an exception so it reaches the same
                // hide-and-alert path as a failed fetch.
                if (list == null) throw new Exception("Episode not found.");
                await WordVideoListSummary.Launch(list, Series.Value);
            }
            catch (Exception ex)
            {
                // Waiting is hidden only on failure. On success it stays shown after this method
                // returns.
                await Waiting.Hide();
                await Alert.Show(ex.Message);
            }
        }

        Task CreateButtons() => UIWorkBatch.Run(async () =>
        {
            await OptionsContainer.ClearChildren();
            var episodes = Series.Value.GetEpisodes(Season.Value);
            foreach (var episode in episodes)
            {
                // Each iteration gets its own episode variable, so every lambda passes its own
                // number. For example, the third button calls Next(3) and is labeled "Episode 3".
                await (await OptionsContainer.Add(new Center())).Add(new PrimaryButton
                {
                    Text = $"{"Episode"} " + episode
                }.On(x => x.Tapped, () => Next(episode)));
            }
        });
    }
}
