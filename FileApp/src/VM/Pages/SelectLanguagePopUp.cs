using Domain;
using Olive;
using System.Threading.Tasks;
using Zebble;
using Zebble.Mvvm;

namespace VM.Pages
{
	class SelectLanguagePopUp : ModalScreen
	{
		readonly AnalyticsScope OnboardingScope;
		TaskCompletionSource<Language> CompletionSource;
		public readonly Bindable<string> Query;
		public readonly Bindable<Language> Selected;

		public CollectionViewModel<Item> Items
		{
			get => Query.Get<string, Language, Item>(x => !x.IsEmpty() ? Language.SearchByName(x) : Language.All);
		}

		public static async Task<Language> Launch(Language selected)
		{
			await ViewModel.ShowPopUp<SelectLanguagePopUp>(x =>
			{
				x.Query.Set("");
				x.Selected.Set(selected);
				// A caller still awaiting an earlier launch is cancelled before its completion
				// source is replaced. Without this, that caller would wait forever.
				x.CompletionSource?.TrySetCanceled();
				x.CompletionSource = new TaskCompletionSource<Language>();
			});

			// The task is read from the shown instance, which the callback above has just given a
			// new completion source.
			return await ViewModel.The<SelectLanguagePopUp>().CompletionSource.Task;
		}

		protected override void NavigationStarted()
		{
			base.NavigationStarted();
			Analytics.Record(OnboardingScope, "Open");
		}

		public class Item : ViewModel<Language>
		{
			SelectLanguagePopUp Parent => The<SelectLanguagePopUp>();

			/// <summary>
			/// An item counts as selected when its language equals the popup's Selected value.
			/// </summary>
			public Bindable<bool> Selected => Parent.Selected.Get(x => x == Source.Value, Source.Value.Name);
			public Bindable<string> Name => Source.Get(x => x.Name);
			public Bindable<Color> BackgroundColor => Selected.Get(x => x ? SolveRioColors.Shade1 : SolveRioColors.Transparent);

			public Task Tap() => Parent.Select(Source);
		}

		public async Task Select(Language selected)
		{
			Selected.Set(selected);
			// A second tap before the popup hides finds the task completed and is ignored.
			if (!CompletionSource.TrySetResult(Selected)) return;
			await ViewModel.HidePopUp();
		}

		public async Task TapClose()
		{
			// Closing still completes the task, using the current selection, which is the one
			// passed to Launch unless the user changed it. A tap after a selection is ignored.
			if (!CompletionSource.TrySetResult(Selected)) return;
			await ViewModel.HidePopUp();
		}
	}
}
