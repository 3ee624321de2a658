/*
 * Shows a list of word ranges as rows, each with a green and an orange bar sized by how many words
 * in the range are known or unknown. GapMap refreshes each time it is shown or its page is
 * revisited. It replaces the list source only when the counts change, then scrolls so the active
 * range sits three rows below the top. Each WordRange item works out its state when it initializes
 * and again before every render. The range whose RangeFrom matches WordRangeKnowledge.Ideal is the
 * active one: it grows to 140 high and shows counts, an arrow and a Continue button.
 */
using System;
using System.Linq;
using Zebble;
using System.Collections.Generic;
using System.Threading.Tasks;
namespace UI.Modules
{
    using UI.Pages;
    using Domain;

	[EscapeGCop("Auto-generated")]
	public class GapMap : Stack
	{
		public ListView<WordRangeKnowledge, WordRange> List;
		/// <summary>
		/// Signature of the last data given to List; it starts null, so the first Refresh always
		/// fills the list.
		/// </summary>
		string DataVersion;
		protected override async Task InitializeFromMarkup()
		{
			await base.InitializeFromMarkup();
			List = new ListView<WordRangeKnowledge, WordRange>(){ Id = "List" };
			await Add<ListView<WordRangeKnowledge, WordRange>>(List, false);
		}

		public override async Task OnInitialized()
		{
			await base.OnInitialized();
			await WhenShownOrPageRevisited(Refresh);
		}

		async Task Refresh()
		{
			var data = WordRangeKnowledge.Ranges();
			// Only Known and Unknown go into the signature, so two ranges (3 known, 5 unknown) and
			// (0, 10) give "3-5,0-10".
			var sig = data.Select(v => v.Known + "-" + v.Unknown).ToString(",");

			if (sig != DataVersion)
			{
				DataVersion = sig;
				await List.UpdateSource(data);
			}

			// The active item is found by the "active" pseudo CSS state that UpdateState sets,
			// searching the whole tree from the root.
			var ActiveRange = Zebble.View.Root.AllDescendents().OfType<WordRange>().FirstOrDefault(wr => wr.PseudoCssState == "active");
			// Takes the sibling three places before the active row, so active index 5 gives index
			// 2. An index under 3 goes negative, and with no active row the result is null; either
			// way there is no scroll.
			var firstView = ActiveRange?.Parent?.CurrentChildren.ElementAtOrDefault(ActiveRange.Parent.CurrentChildren.IndexOf(ActiveRange) - 3);

			if (firstView != null)
			{
				// The scroll view is looked up by Id; if none has "GapMapScrollView", nothing
				// scrolls.
				Zebble.View.Root.AllDescendents().OfType<ScrollView>().FirstOrDefault(s => s.Id == "GapMapScrollView")
						?.ScrollToView(firstView);
			}
		}

		[EscapeGCop("Auto-generated")]
		public class WordRange : ListViewItem<WordRangeKnowledge>
		{
			public TextView TitleView;
			public TextView KnewRange;
			public TextView ToLearnRange;
			public TextView UncoverRange;
			public TextView UncoverText;
			public Stack ProgressContainer;
			public Stack DiscoveryStatusContainer;
			public Stack UncoverContainer;
			public Row PercentContainer;
			public Row ProgressBar;
			public Canvas Green;
			public Canvas Orange;
			public CanvasDrawer ArrowDrawer;
			public PrimaryButton ContinueButton;
			protected override async System.Threading.Tasks.Task InitializeFromMarkup()
			{
				await base.InitializeFromMarkup();
				// Taps anywhere on the item, including on the Continue button, reach
				// OnDiscoverTapped.
				Tapped.Handle(OnDiscoverTapped);
				var TitleView_Binding = Title;
var TitleView_View = new Zebble.TextView()
{

Id = "TitleView"
};
// Bound to Title, so UpdateState changes the shown text by setting Title.Value.
TitleView = TitleView_View.Bind("Text", TitleView_Binding);
ProgressContainer = new Zebble.Stack()
{

Id = "ProgressContainer"
};
PercentContainer = new Zebble.Row()
{

Id = "PercentContainer"
};
KnewRange = new Zebble.TextView()
{

Id = "KnewRange"
};
ToLearnRange = new Zebble.TextView()
{

Id = "ToLearnRange"
};
ProgressBar = new Zebble.Row()
{

Id = "ProgressBar"
};
Green = new Zebble.Canvas()
{

Id = "Green"
};
Orange = new Zebble.Canvas()
{

Id = "Orange"
};
DiscoveryStatusContainer = new Zebble.Stack()
{

Id = "DiscoveryStatusContainer"
};
UncoverContainer = new Zebble.Stack()
{

Id = "UncoverContainer"
};
UncoverRange = new Zebble.TextView()
{

Id = "UncoverRange"
};
UncoverText = new Zebble.TextView()
{

Id = "UncoverText"
};
ArrowDrawer = new Zebble.CanvasDrawer()
{

Id = "ArrowDrawer"
};
var ContinueButton_View = new Zebble.PrimaryButton(null)
{

Id = "ContinueButton",
Text = "Continue",
Absolute = true
};
ContinueButton = ContinueButton_View.On(x => x.Tapped, () => OnContinueTapped());
Zebble.Stack __stack1;
Zebble.Row __row1;
var __stack1_View = new Zebble.Stack()
{

};
__stack1 = __stack1_View;
var __row1_View = new Zebble.Row()
{

};
__row1 = __row1_View;
await PercentContainer.AddRange(KnewRange, ToLearnRange);
await ProgressBar.AddRange(Green, Orange);
await ProgressContainer.AddRange(PercentContainer, ProgressBar);
await UncoverContainer.AddRange(UncoverRange, UncoverText);
await __row1_View.AddRange(TitleView, ProgressContainer);
await DiscoveryStatusContainer.Add(UncoverContainer, false);
await __stack1_View.AddRange(__row1, DiscoveryStatusContainer, ArrowDrawer);
await this.AddRange(__stack1, ContinueButton);

				}

			WordRangeKnowledge Range => Item;
			/// <summary>
			/// Shows "..." until UpdateState first sets the title.
			/// </summary>
			readonly Bindable<string> Title = new Bindable<string>("...");
			readonly Bindable<bool> Completed = new Bindable<bool>();

			public override async Task OnInitializing()
			{
				await base.OnInitializing();
				// Runs before the first render so height and margins are right at once;
				// OnPreRender runs it again later.
				await UpdateState();

				// https://github.com/zebble/zebble/issues/75
				// Fixes the rounded corners issue on Android
				if (Device.OS.Platform == Zebble.DevicePlatform.Android)
					new View[] { ProgressBar, Orange, Green }
						.Do(x => x.BorderRadius(0f));

				this.Height(40).Padding(horizontal: 0);

				if (UIContext.IsDark())
				{
					this.Border(color: SolverioColors.DarkC);
				}
			}

			public override async Task OnPreRender()
			{
				await base.OnPreRender();

				await UpdateState();
				await ShowGuides();
			}

			public override async Task OnRendered()
			{
				await base.OnRendered();

				// Draws only for the active range while words are still uncertain, after layout,
				// because it reads actual sizes.
				if (WordRangeKnowledge.Ideal.RangeFrom == Range.RangeFrom && Range.Uncertain != 0)
				{
					// With Green.ActualWidth 100 and Orange.ActualX 60 this gives 40 / 2 - 2 = 18.
					var arrowOffset = (Math.Abs(Green.ActualWidth - Orange.ActualX) / 2) - 2;

					var fromPoint = new Point(Orange.ActualX + TitleView.ActualWidth - arrowOffset, y: 7);
					var toPoint = new Point(x: UncoverRange.ActualWidth / 2 + 30, y: ArrowDrawer.ActualHeight / 2 - 5);

					// The drawing task is started here but OnRendered does not await it.
					ArrowDrawer.DrawArrow(fromPoint, toPoint, ProgressBar.BackgroundColor, 2).RunInParallel();
				}
			}

			async Task ShowGuides()
			{
			}

			async Task UpdateState()
			{
				Title.Value = Range.MinimalTitle(false);
				Completed.Set(Range.Uncertain == 0);

				// Bar widths are each count's share of the range length, worked out by Percent.
				Green.Width(Percent(Range.Known));
				Orange.Width(Percent(Range.Unknown));

				var isActive = WordRangeKnowledge.Ideal.RangeFrom == Range.RangeFrom;

				if (isActive)
				{
					ProgressContainer.Margin(top: 10);
					TitleView.Margin(top: 20);
					ProgressBar.Margin(top: 2);
					UncoverRange.Text(Range.Uncertain.ToString());
					UncoverText.Text("to uncover");
					ToLearnRange.Text($"{Range.Unknown} to learn");
					KnewRange.Text($"Knew {Range.Known}");
					// The arrow canvas floats over the item, and its height follows the discovery
					// block's height plus 10.
					ArrowDrawer.Absolute(true).Width(100.Percent()).Y(30)
						.Height.BindTo(DiscoveryStatusContainer.Height, dh => dh + 10);

					this.Height(140);
				}
				else
				{
					ProgressContainer.Margin(top: 0);
					TitleView.Margin(top: 0);
					ProgressBar.Margin(top: 4);

					this.Height(40);
				}

				// Refresh relies on this state to find the active row and scroll to it.
				await SetPseudoCssState("active", isActive);

				// For inactive ranges, the counts, the discovery block and the button are ignored,
				// leaving the plain 40-high row.
				await PercentContainer.IgnoredAsync(!isActive);
				await DiscoveryStatusContainer.IgnoredAsync(!isActive);
				await ContinueButton.IgnoredAsync(!isActive);
			}

			Length.PercentageLengthRequest Percent(float number)
			{
				// With 25 words in a range of Length 200, this gives 2500 / 200 = 12.5 percent.
				number *= 100f;
				number /= Range.Length;
				return number.Percent();
			}

			Task OnDiscoverTapped(TouchEventArgs ev)
			{
				// A tap that came from the Continue button starts discovery instead of opening the
				// summary.
				if (ev.View is PrimaryButton)
					return OnContinueTapped();

				// Any other tap opens the summary of this range's words.
				return WordListSummary.Launch(Range.ToWordList());
			}

			Task OnContinueTapped()
			{
				return SelfAssessment.LaunchDiscovery();
			}
		}
	}
}
