/*
 * A flag button that translates the text boxes near it into the user's native language. It is
 * hidden when no native language is set or the native language is English. A tap first checks a
 * usage allowance. It then finds the nearest enclosing view that holds TranslateBox views,
 * translates them with a spinner shown, and hides itself if none is left without text.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Domain;
using Olive;
using VM.Pages;
using Zebble;
using Zebble.Billing;
using Zebble.Mvvm;

class TranslateIcon : Stack
{
	static User User => UserSession.Current;
	object source;
	public Action ButtonTapped;

	static DateTime LastTranslated;

	/// <summary>
	/// The flag image is named by the native language's short code.
	/// </summary>
	Icon FlagIcon = new Icon { Path = "Images/LangFlags/" + UserSession.Current.NativeLanguage?.ShortCode + ".webp", }.BorderRadius(14)
		.Size(28).Background(SolveRioColors.Violet3.Value.WithAlpha(100));
	SpinnerIcon Waiting = new SpinnerIcon().Size(50).Margin(top: -38);

	public TranslateIcon()
	{
		// With no usable language, nothing is added and the icon stays hidden.
		if (!IsPossible())
		{
			Ignored = true;
			return;
		}

		this.Size(28.8f);
		FlagIcon.Tapped.Handle(OnTapped);
		Add(FlagIcon, false);
		Add(Waiting, false);
		Waiting.Ignored = true;
	}

	public object Source
	{
		get => source;
		set
		{
			// Re-evaluates visibility when a different value is assigned.
			if (value != source) Ignored = !IsPossible();
		}
	}

	internal static bool IsPossible() => User.NativeLanguage != null && User.NativeLanguage?.ShortCode != "en";
	public bool AutoTranslate { get; set; }

	public override async Task OnRendered()
	{
		await base.OnRendered();

		// With AutoTranslate, translation starts each time the icon is shown or its page
		// revisited, without awaiting.
		await WhenShownOrPageRevisited(() =>
		{
			if (AutoTranslate)
				OnTapped().RunInParallel();
		});
	}

	static async Task<bool> CanSeeTranslations()
	{
		if (!IsPossible()) return false;
		// LastTranslated starts at DateTime.MinValue, so the first translation is always allowed.
		// After that, any translation more than 5 hours after the previous one is free. Otherwise
		// Pro, onboarding or fewer than 5 requests allow it. Failing all of these, the feature
		// prompt is shown and translation is refused.
		if (LastTranslated < DateTime.UtcNow.AddHours(-5)) return true;
		if (BillingContext.Current.HasPro()) return true;
		if (ViewModel.The<NewLearn>().FromOnboarding) return true;
		if (User.TranslationRequests < 5) return true;

		await Feature.Translations.Peek();
		return false;
	}

	async Task OnTapped()
	{
		if (!await CanSeeTranslations()) return;

		// Walks from the parent outward and uses only the first ancestor containing any
		// TranslateBox.
		foreach (var container in (Parent?.WithAllParents()).OrEmpty())
		{
			var boxes = container.WithAllDescendants().OfType<TranslateBox>().ToArray();

			if (boxes.None()) continue;
			await Waiting.IgnoredAsync(false);
			FlagIcon.Enabled = false;

			FlagIcon.Opacity(0.3f);

			User.TranslationRequests++;
			LastTranslated = DateTime.UtcNow;

			await UIWorkBatch.Run(async () =>
			{
				// Boxes without original text are skipped. Parent heights are then updated so the
				// translated text fits.
				await boxes.Where(x => x.OriginalText.HasValue()).AwaitAll(x => x.TranslateMessage());
				this.FindParent<UI.Pages.TipsCarousel>()?.AdjustHeight();

				ButtonTapped?.Invoke();
				container.WithAllParents().Do(x => x.Height.Update());

				await Waiting.IgnoredAsync(true);

				// The icon hides itself only when no box with original text still has empty text.
				if (!boxes.Any(x => x.OriginalText.HasValue() && x.Text.IsEmpty())) await this.IgnoredAsync(true);
				FlagIcon.Enabled = true;
				FlagIcon.Opacity(1f);
			});
			break;
		}
	}

	public async Task Reset()
	{
		await Waiting.IgnoredAsync(true);
		FlagIcon.Enabled = true;
		FlagIcon.Opacity(1f);
	}
}
