/*
 * Starts the app in two stages. Run calls Initialize and then completes RunCompleted. Initialize
 * wires the UserSession delegates to the session, billing, storage, network and thread services.
 * It also fixes the culture to en-GB, sets the files version, installs, configures services and
 * registers MVVM templates. Launch then sets up dialogs and app links, runs the view-model
 * start-up, and starts background services on a new thread. Next it releases FirstPageLoaded so
 * queued app links are handled, and shows the next mandatory notification.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Domain;
using Olive;
using Zebble;
using Zebble.Billing;
using Zebble.Device;
using Notifications = Domain.Notifications;

namespace UI;

class StartUp : Zebble.StartUp
{
	public const bool ActivatePushNotifications = false;

	public override string GetResourcesVersion() => "nga7WGOPkYsOIAhENYvtXNp4ik";

	protected override bool DeleteFilesOnUpdate() => false;

	async Task Initialize()
	{
		// Domain code reaches these services only through the UserSession delegates, so they must
		// all be assigned before any Domain code calls them.
		UserSession.Provider = () => Session.Current;
		UserSession.HasPro = () => BillingContext.Current.HasPro();
		UserSession.HasAccess = x => BillingContext.Current.HasAccess(x);
		UserSession.CacheProvider = () => Device.IO.Cache;
		UserSession.LocalStateProvider = () => Device.IO.Root;
		UserSession.IsOffline = Session.IsOffline;
		UserSession.Download = u => Device.Network.Download(u);
		UserSession.FromCacheOrDownload = u => Device.Network.FromCacheOrDownload(u);
		UserSession.RunOnNewThread = u => Thread.Pool.RunOnNewThread(u);
		UserSession.SaveUserFile = () => Thread.Pool.RunActionOnNewThread(async () => await UserFileStore.Save());
		// The current user must be a UserInfo. Any other type makes this cast throw.
		UserSession.RequestTranslation = english => new MissingUiTranslationQueueMessage(english, ((UserInfo)UserSession.Current).NativeLanguageCode).Send();
		UserSession.RescheduleRemindres = () => Reminders.Reschedule();
		Milestone.UncoverMilestoneAchieved = x => VM.Pages.CongratulationMilestonePopUp.Launch(x);
		// Returns true only while the active screen is Discover, WordsList or DiscoverSelect.
		UserSession.IsOnNoBlurPage = () =>
		{
			if (Zebble.Mvvm.ViewModel.ActiveScreen is VM.Pages.Discover) return true;
			if (Zebble.Mvvm.ViewModel.ActiveScreen is VM.Pages.WordsList) return true;
			if (Zebble.Mvvm.ViewModel.ActiveScreen is VM.Pages.DiscoverSelect) return true;
			return false;
		};

		// Sets the current threads and the defaults for new threads to en-GB, so formatting and
		// parsing do not depend on the device locale.
		var englishCulture = new System.Globalization.CultureInfo("en-GB");
		System.Globalization.CultureInfo.CurrentUICulture = englishCulture;
		System.Globalization.CultureInfo.CurrentCulture = englishCulture;
		System.Globalization.CultureInfo.DefaultThreadCurrentUICulture = englishCulture;
		System.Globalization.CultureInfo.DefaultThreadCurrentCulture = englishCulture;

		// In test mode the value differs on every launch because it embeds the current tick count.
		// Otherwise it is always "v5".
		Device.IO.FilesVersion = Configurations.IsTestMode() ? "test-" + DateTime.UtcNow.Ticks : "v5";

		await InstallIfNeeded();

		ConfigureServices();

		Zebble.Mvvm.Templates.Register(System.Reflection.Assembly.GetExecutingAssembly());
	}

	/// <summary>
	/// Gate for app links: InterceptLinks waits on it, and Launch completes it once the first page
	/// has loaded.
	/// </summary>
	readonly TaskCompletionSource<bool> FirstPageLoaded = new TaskCompletionSource<bool>();

	void ConfigureAppLinks()
	{
		try
		{
			// The callback can fire before launch finishes. Its links are handed off without
			// blocking and wait on FirstPageLoaded.
			AppLinks.Configure(links =>
			{
				InterceptLinks(links).RunInParallel();
			},
			"https://app.example/app#",
			"https://www.app.example/app#");
		}
		catch (Exception ex)
		{
			Log.For(this).Error(new EnvironmentException("Failed to configure the app links.", ex));
		}
	}

	async Task InterceptLinks(List<AppLinks.Data> links)
	{
		await FirstPageLoaded.Task;
		// Links are processed one at a time, in the order received.
		foreach (var link in links) await UI.Services.AppLinkInterceptor.Intercept(link);
	}

	/// IMPORTANT #StartupOptimisation: These tasks should never decrease app responsiveness.
	static async Task StartBackgroundServices()
	{
		// Repeated calls return at once after the first.
		if (BackgroundServicesStarted) return;
		BackgroundServicesStarted = true;
		EverySecond.Register();

		Thread.Pool.RunOnNewThread(Domain.Services.WordImages.LoadVerifiedImageFile);

		// After a three-second pause, test mode stops here, leaving only the ticker registration
		// and the image load.
		await Task.Delay(3.Seconds());

		if (Configurations.IsTestMode()) return;

		AmazonSqs.Revive();

		// Queued messages are delivered on every tick, and delivery is terminated when the app
		// goes into the background.
		EverySecond.Tick += () =>
		{
			AmazonSqs.Deliver();
		};

		Device.App.WentIntoBackground += () =>
		{
			AmazonSqs.Terminate();
		};

		// The billing update finishes before milestones and access rights are reloaded.
		Thread.Pool.RunOnNewThread(async () =>
		{
			await UpdateBilling();
			Milestones.Reload();
			AccessRights.LoadTable();
		});
	}

	/// <summary>
	/// The two try blocks are separate, so a failed price update still lets the background refresh
	/// run. Failures are logged as warnings with only the message.
	/// </summary>
	static async Task UpdateBilling()
	{
		var user = UserSession.Current.ToBillingUser();

		try
		{
			BillingContext.PriceUpdated.Handle(() => PriceChangeObserver.Succeeded(fallback: false));
			BillingContext.PriceUpdateFailed.Handle(() => PriceChangeObserver.Failed(fallback: false));
			// A failed price update notifies the observer and also triggers the fallback updater.
			BillingContext.PriceUpdateFailed.Handle(FallbackPriceUpdater.Update);

			await BillingContext.Current.UpdateProductPrices(user);
		}
		catch (Exception ex) { Log.For<StartUp>().Warning(ex.Message); }

		try
		{
			// SubscriptionType is set to "Pro" or "Basic" only when the refresh succeeds.
			await BillingContext.Current.BackgroundRefresh(user);
			((UserInfo)UserSession.Current).SubscriptionType = BillingContext.Current.HasPro() ? "Pro" : "Basic";
		}
		catch (Exception ex) { Log.For<StartUp>().Warning(ex.Message); }
	}

	/// <summary>
	/// Completed by Run. A second Run would throw, because SetResult fails on an already completed
	/// source.
	/// </summary>
	public readonly TaskCompletionSource<bool> RunCompleted = new TaskCompletionSource<bool>();
	/// <summary>
	/// Becomes true only when every step of Launch completes without throwing.
	/// </summary>
	public bool LaunchFinished;
	private static readonly string SimulateLoginEmail = "";

	/// <summary>A variable to count how many times the app is installed (but NOT updated).</summary>
	static int LaunchCount = 0;

	static bool BackgroundServicesStarted;

	/// <summary>
	/// On any failure, Launch logs the error, shows a native alert with the full message on the UI
	/// thread, and then rethrows.
	/// </summary>
	public async Task Launch()
	{
		try
		{
			DebugLogger.Log("StartUp.Launch");

			Overlay.VisibleOpacity = 1;
			Overlay.Default.BackgroundColor(SolveRioColors.BackstageBackground);

			Dialogs.Current = new SolveRioDialogs();
			ConfigureAppLinks();

			await VM.StartUp.Run();

			// Not awaited, so background start-up does not delay the first page.
			Thread.Pool.RunOnNewThread(StartBackgroundServices);

			await TryToRegisterPushNotificationListener();

			// TrySetResult does not throw if the gate is already set.
			FirstPageLoaded.TrySetResult(true);

			await ShowNextNotification();

			LaunchFinished = true;
		}
		catch (Exception ex)
		{
			Log.For(this).Error(ex, "Failed to launch the app.");

			await Thread.UI.Run(() => Device.OS.NativeAlert("Oops! An error has encountered when launching the app. Technical info:", ex.ToFullMessage()));
			throw;
		}
	}

	async Task TryToRegisterPushNotificationListener()
	{
		try
		{
		}
		catch (Exception ex) { Log.For(this).Error(new EnvironmentException("Failed to register the push notification listener.", ex)); }
	}

	public override async Task Run()
	{
		await Initialize();

		RunCompleted.SetResult(true);
	}

	/// <summary>
	/// Marks the exception as observed and then logs it. Any exception raised while doing this is
	/// swallowed, so the handler itself never throws.
	/// </summary>
	void PreventBackgroundThreadCrashingTheApp(object sender, UnobservedTaskExceptionEventArgs args)
	{
		try
		{
			args.SetObserved();

			Log.For(sender ?? this).Error(args.Exception, "Unobserved error");
		}
		catch (Exception) { }
	}

	void ConfigureServices()
	{
		// This depends on UserSession.Download, which Initialize assigns before calling this
		// method. The downloaded bytes are decoded as UTF-8 text.
		Gpt4Api.Downloader = x => UserSession.Download.Invoke(x).Get(a => a.ToString(System.Text.Encoding.UTF8));
		System.Threading.Tasks.TaskScheduler.UnobservedTaskException += PreventBackgroundThreadCrashingTheApp;
		Google.UserSignedIn.Handle(LoginService.FinalizeGoogleLogin);
		Nav.HardwareBack.Handle(UIContext.HandleBackButton);

		Zebble.Services.ImageService.MemoryCacheFolder("images");

		VM.Pages.DefinitionPopUp.FixOverlay = FixOverlay;
	}

	/// <summary>
	/// Brings the first on-screen Overlay among the root's children to the front, and does nothing
	/// if none is visible.
	/// </summary>
	static async Task FixOverlay()
	{
		var activeOverlay = View.Root.CurrentChildren.OfType<Overlay>().FirstOrDefault(x => x.IsVisibleOnScreen());
		if (activeOverlay != null)
			await activeOverlay.BringToFront();
	}

	/// <summary>
	/// Null or unknown notification ids are ignored. The item is marked dismissed only after its
	/// tap action completes.
	/// </summary>
	public static async Task OnNotificationTapped(Zebble.Device.LocalNotification.Notification notification)
	{
		if (notification is null) return;

		var item = Notifications.MandatoryNotifications.Notifications.FirstOrDefault(x => x.Id == notification.Id);
		if (item is null) return;

		await item.OnTapped();
		item.MarkAsDismissed();
	}

	static async Task ShowNextNotification()
	{
		await ShowNotification(await Notifications.MandatoryNotifications.GetNextNotification(UserSession.Current));
	}

	public static Task ShowNotification(Notifications.MandatoryNotification item)
	{
		if (item == null || !item.SendNotification) return Task.CompletedTask;

		// The flag stores ids of shown notifications, each followed by "||".
		var flag = new StringFlagFile("ShownLocalNotifications");
		if (flag.Value().OrEmpty().Contains(item.Id)) return Task.CompletedTask;

		// For example, a stored "a||" and an item with id "b" give "a||b||". The id is recorded
		// before the notification is shown, so it is skipped later even if showing it fails.
		flag.Set(flag.Value() + item.Id + "||");

		return Device.LocalNotification.Show(item.Title, item.Text, item.Id);
	}
}
