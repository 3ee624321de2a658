/*
 * Shows a video advertisement page with a mute toggle, a seconds counter above the player, and a
 * bar below it with an icon, title, subtitle and an Open button. InitializeFromMarkup builds this
 * view tree, and SetStyles then styles it. Each time the page is shown or revisited,
 * OnInitializing hooks a once-per-second countdown and the player's finish event. Both of these
 * lower the shared RemainingSeconds value. Once that value reaches zero, the counter shows "x",
 * and tapping it stops the player and raises PlayEnded.
 */
namespace UI.Pages;

using Domain;
using Olive;
using VM.Pages;
using Zebble;
using Zebble.Services.Css;

[CacheView]
[EscapeGCop("Auto-generated")] [SourceCode("Views/Pro/Ads/Hosts/VideoAdHost.zbl")]
internal abstract class VideoAdHost<ViewModel> : BasePage, Zebble.ITemplate<ViewModel> where ViewModel : DirectVideoAdBase
{
	public ViewModel Model = Zebble.Mvvm.ViewModel.The<ViewModel>();
	public Row ControlOverlay = new();
	public ImageView ToggleButton = new();
	public Regular Counter = new();
	public VideoPlayer Player = new();
	public Row TextOverlay = new();
	public ImageView Icon = new();
	public Regular Title = new();
	public Regular Subtitle = new();
	public PrimaryButton OpenButton = new();

	/// <summary>
	/// Reaching zero marks the ad as ended, which is what lets the counter dismiss it.
	/// </summary>
	protected readonly Bindable<int> RemainingSeconds = new();

	/// <summary>
	/// Full local file path to play video from. e.g. /storage/0573-34FD/Android/data/ca.solveRio.app.app_test/files/1679886360157.mp4 
	/// </summary>
	public Bindable<string> VideoPath = new();

	public AsyncEvent PlayEnded = new();

	public bool IsEnded => RemainingSeconds.Value == 0;

	public bool CanBeDismissed => IsEnded;

	protected override async Task InitializeFromMarkup()
	{
		await base.InitializeFromMarkup();

		ControlOverlay.Id = nameof(ControlOverlay);

		ToggleButton.Id = nameof(ToggleButton);
		ToggleButton.On(x => x.Tapped, ToggleTapped);

		Counter.Id = nameof(Counter);
		// GetCounterText runs again whenever RemainingSeconds changes, so the label follows the
		// countdown.
		Counter.On(x => x.Tapped, CounterTapped)
			.Bind("Text", () => RemainingSeconds, GetCounterText);

		var Overlay = new Middle().Set(x => x.Style.Height(Length.AutoStrategy.Content));

		Player.Id = nameof(Player);
		Player.Loop = false;
		Player.AutoPlay = true;

		TextOverlay.Id = nameof(TextOverlay);

		Icon.Id = nameof(Icon);
		Icon.Path = "Images/logo.png";

		var TextWrapper = new Stack();

		Title.Id = nameof(Title);
		Title.Text = "SolveRio";

		Subtitle.Id = nameof(Subtitle);
		Subtitle.Text = "subtitle must be 27 char";

		OpenButton.Id = nameof(OpenButton);
		OpenButton.Text = "Open";
		OpenButton.On(x => x.Tapped, OpenTapped);

		await TextWrapper.AddRange(new View[] { Title, Subtitle });
		await ControlOverlay.AddRange(new View[] { ToggleButton, Counter });
		await Overlay.Add(Player, false);
		await TextOverlay.AddRange(new View[] { Icon, TextWrapper, OpenButton });

		await Body.AddRange(new View[] { ControlOverlay, Overlay, TextOverlay });
	}

	public override async Task OnInitializing()
	{
		await base.OnInitializing();

		await base.WhenShownOrPageRevisited(() =>
		{
			// This runs on every show or revisit, so any previous handler is removed first;
			// Dispose removes the single subscription.
			EverySecond.Tick -= OnCount;
			EverySecond.Tick += OnCount;
			// Finishing playback forces the count to zero, so the ad can be dismissed even if
			// seconds were still left.
			Player.On(x => x.FinishedPlaying, OnFinishedPlaying);

			// Refreshing the icon here keeps it in line with the player's current mute state on
			// every revisit.
			UpdateToggleIcon();
		});

		SetStyles();
	}

	private void SetStyles()
	{
		SafeArea.BackgroundColor(SolveRioColors.Black).Background("Images/loading-tr.gif");

		Counter.BackgroundColor(SolveRioColors.Dark6)
			.BorderRadius(all: 15)
			.Size(30)
			.TextAlignment(Alignment.Middle)
			.Font(size: 16)
			.TextColor(SolveRioColors.White)
			.Margin(right: 20, top: 20)
			.X(Root.ActualWidth - 50);

		ToggleButton.BackgroundColor(SolveRioColors.Dark6)
			.BorderRadius(all: 15)
			.Size(30)
			.Padding(5)
			.X(20)
			.Margin(top: 20);

		Icon.Size(50)
			.BorderRadius(all: 5)
			.Margin(right: 5);

		Title.TextColor(SolveRioColors.Black).Font(size: 20);
		Subtitle.TextColor(SolveRioColors.Black).Font(size: 14);

		Player.Width(Length.AutoStrategy.Content);
		// Binding height to width keeps the player square.
		Player.Height.BindTo(Player.Width);

		TextOverlay.Height(120).BackgroundColor(SolveRioColors.Light2)
			.Padding(10, 15);

		OpenButton.Width(75)
			.BorderRadius(all: 2)
			.BackgroundColor(SolveRioColors.Turquoise)
			.TextColor(SolveRioColors.White)
			.BoxShadow(0, 0, 5, -5, SolveRioColors.Black);
	}

	public override void Dispose()
	{
		// Unhooking the tick here stops a disposed page from still counting down.
		EverySecond.Tick -= OnCount;
		Player?.Stop();
		base.Dispose();
	}

	/// <summary>
	/// Each tick lowers the count by one and LimitMin(0) keeps it from going below zero, so 2
	/// becomes 1, then 0, and stays at 0 after that.
	/// </summary>
	void OnCount() => RemainingSeconds.Set((RemainingSeconds.Value - 1).LimitMin(0));
	void OnFinishedPlaying() => RemainingSeconds.Set(0);

	/// <summary>
	/// The int argument is ignored and the current value is read instead; 5 shows "5", while 0
	/// shows "x".
	/// </summary>
	Bindable<string> GetCounterText(int _) =>
	  "x".OnlyWhen(IsEnded).Or(RemainingSeconds.Value.LimitMin(0).ToString());

	protected virtual async Task CounterTapped()
	{
		// Taps do nothing until the countdown has ended.
		if (!IsEnded) return;
		Player.Stop();

		await PlayEnded.Raise();
	}

	void ToggleTapped()
	{
		Player.IsMuted = !Player.IsMuted;
		UpdateToggleIcon();
	}

	void UpdateToggleIcon()
	  => ToggleButton.Path("Images/Icons/white/volume-" + (Player.IsMuted ? "x" : "active") + ".png");

	/// <summary>
	/// The base version only stops playback; subclasses can override it to add more.
	/// </summary>
	protected virtual async Task OpenTapped() => Player.Stop();
}
