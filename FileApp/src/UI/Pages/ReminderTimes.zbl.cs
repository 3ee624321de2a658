/*
 * Lets the user pick reminder times during onboarding or from preferences. Options appear in a
 * collection view, each row a cached ItemView bound to one item view model. Continue is enabled
 * only when Model.HasSelected. Skip calls the same TapContinue and is hidden when the page is
 * opened from preferences, and a "Don't ask again" link is hidden by HideDoNotAsk.
 */
using Domain;
using Olive;
using System.Threading.Tasks;
using Zebble;
using Zebble.Mvvm;

namespace UI.Pages
{
	class ReminderTimes : OnboardingPage<VM.Pages.ReminderTimes>
	{
		protected override async Task InitializeFromMarkup()
		{
			await base.InitializeFromMarkup();

			var collectionView = new CollectionView<VM.Pages.ReminderTimes.Item, ReminderTimes.ItemView>()
			{
				Source = Model.Items, ItemSize = 70
			};

			var yesBtn = new PrimaryButton
			{
				Text = "Continue",
				Translate = true
			}.On(x => x.Tapped, Model.TapContinue).Bind("Enabled", () => Model.HasSelected);

			// Skip and Continue share Model.TapContinue; only Continue depends on a selection.
			var noBtn = new SecondaryButton
			{
				Text = "Skip",
				Translate = true
			}.On(x => x.Tapped, Model.TapContinue).Bind("Ignored", () => Model.IsFromPreferences);

			var dontAskContainer = new Center().Bind("Ignored", () => Model.HideDoNotAsk);

			var dontAskHyperlink = new Hyperlink
			{
				Text = "Don't ask again",
				Translate = true
			}.On(x => x.Tapped, Model.TapDoNotAsk);

			await dontAskContainer.Add(dontAskHyperlink);
			await Content.Add(collectionView);

			await Footer.AddRange(yesBtn, noBtn, dontAskContainer);
		}

		[CacheView]
		public class ItemView : Stack, ITemplate<VM.Pages.ReminderTimes.Item>
		{
			public VM.Pages.ReminderTimes.Item Model = ViewModel.The<VM.Pages.ReminderTimes.Item>();

			protected override async Task InitializeFromMarkup()
			{
				await base.InitializeFromMarkup();

				// Tapping the row forwards to the item's Tap, and its Active flag drives the Item
				// colour setter.
				var container = new Item()
					.On(x => x.Tapped, Model.Tap)
					.Bind("Active", () => Model.Active);

				var iconView = new Lottie()
				    .Bind("File", () => Model.AnimationPath)
				    .Set(x => x.Style.Height = 64)
				    .Set(x => x.Style.Width = 64);

				var hGap = new HGap { Xxs = true };

				var middle = new Middle();

				var title = new Regular { Translate = true, Wrap = true }
					.Bind("Text", () => Model.Title)
					.Bind("TextColor", () => SolveRioColors.Text2);

				// The gap is left out after the last item, so spacing appears only between rows.
				var vGap = new VGap { Xxs = true }.Bind("Ignored", () => Model.IsLastItem);

				await middle.Add(title);

				await container.AddRange(iconView, hGap, middle);

				await AddRange(container, vGap);
			}
		}

		class Item : Row
		{
			public bool Active
			{
				// Write-only: true gives a Turquoise2 fill with a Turquoise border, and false uses
				// Frame7 for both, so no border shows.
				set => this.BackgroundColor(value ? SolveRioColors.Turquoise2 : SolveRioColors.Frame7)
						.Border(1, color: value ? SolveRioColors.Turquoise : SolveRioColors.Frame7);
			}
		}
	}
}
