/*
 * A page that lists one centered button per season of the series passed as the "Series" navigation
 * parameter, with the series title bound above the list. The buttons are rebuilt on first show and
 * on every revisit. Tapping a season forwards to SelectEpisode, passing the series and that season
 * under the names SelectEpisode reads.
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
	public partial class SelectSeason : UI.Templates.Default
	{
		public Stack SeasonsContainer;
        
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
                    this.SeasonsContainer = new Stack
                    {
                        Id = "SeasonsContainer",
                    };
                    await __contentFrame1.AddRange(new View[]
                    {
                        __textView1,
                        this.SeasonsContainer,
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
    using Shared;
    using System.Threading.Tasks;
    using System.Collections.Generic;

	using Olive;

    public partial class SelectSeason
	{
        Bindable<VideoSearchItem> Series = new Bindable<VideoSearchItem>();

        public override async Task OnInitializing()
        {
            await base.OnInitializing();

            Series.Value = Nav.Param<VideoSearchItem>(nameof(Series));

            await NowAndOnPageRevisiting(CreateButtons);
        }

        Task CreateButtons() => UIWorkBatch.Run(async () =>
        {
            // Clearing first keeps a revisit from adding a second set of buttons.
            await SeasonsContainer.ClearChildren();
            var seasons = Series.Value.GetSeasons();
            foreach (var season in seasons)
            {
                // Each button captures its own season. For example, season 2 shows "Season 2" and
                // forwards with Season = 2.
                await (await SeasonsContainer.Add(new Center())).Add(new PrimaryButton
                {
                    Text = $"{"Season"} " + season
                }.On(x => x.Tapped, () => Nav.Forward<SelectEpisode>(new
                {
                    Series = Series.Value,
                    Season = season
                })));
            }
        });
    }
}
