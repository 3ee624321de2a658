/*
 * Settings screen that copies the signed-in user's preferences and billing state into bindable
 * values for the UI, and writes the user's choices back. Refresh reads everything again from the
 * current user session and billing context. Each tap handler changes the user record, usually
 * records an analytics event, then calls Refresh so the bindables and the values derived from them
 * update together. The screen also subscribes to subscription purchase and restore events so the
 * Pro state stays current, and it runs the logout and account deletion flows, which return to the
 * start screen on success.
 */
using SolveRio;
using SolveRio.Screens;

namespace VM.Pages;

using Domain;
using Zebble;
using Zebble.Billing;
using Zebble.Device;
using Zebble.Services;
using Olive;
using System.Threading.Tasks;
using System;
using System.Linq;
using Zebble.IO;
using Zebble.Mvvm;
using Zebble.Services;

class Preferences : FullScreen
{
    public readonly AnalyticsScope Scope = new AnalyticsScope("Preferences");
    public readonly Bindable<bool> HasPro = new();
    public readonly Bindable<string> Name = new();
    public readonly Bindable<string> BirthYear = new();
    public readonly Bindable<Language> NativeLanguage = new();
    public readonly Bindable<bool> IsLanguageSupported = new();
    public readonly Bindable<bool> TranslateUI = new();
    public readonly Bindable<string> Email = new();
    public readonly Bindable<bool> ToolsAvailable = new();
    public readonly Bindable<bool> ForceToBasic = new();
    public readonly Bindable<string> Voice = new();
    public readonly Bindable<string> DailyGoal = new();
    public readonly BindableCollection<Reminder> Reminders = new();
    public readonly Bindable<LanguageLevel> LanguageLevel = new();
    public readonly Bindable<string> ProgressReport = new();
    public readonly Bindable<bool> SoundEffects = new();
    public readonly Bindable<bool> SeeTranslations = new();
    public readonly Bindable<bool> SeeHardWordBanner = new();
    public readonly Bindable<string> Casing = new();
    public readonly Bindable<bool> VideoBackground = new();
    public readonly AsyncEvent OnLogOutHappened = new();
    public readonly Bindable<string> VersionMessage = new();

    public Bindable<string> MembershipType => HasPro.Get(x => x ? "Pro" : "Basic");
    public Bindable<string> NativeLanguageName => NativeLanguage.Get(x => (x?.Name).Or("not set"));
    public Bindable<bool> IsBritishVoice => Voice.Get(x => x == "gb");
    public Bindable<bool> IsAmericanVoice => Voice.Get(x => x == "us");
    /// <summary>
    /// Formats each reminder time as hours and minutes and joins them with commas, e.g. "07:30,
    /// 21:00"; an empty list shows "not set".
    /// </summary>
    public Bindable<string> RemindersText => Reminders.Get(x => x.Select(a => $"{a.Time:hh\\:mm}").ToString(", ").Or("not set"));
    public Bindable<string> LanguageLevelTitle => LanguageLevel.Get(x => (x?.Title).Or("select"));
    public Bindable<bool> MonthlyProgressReport => ProgressReport.Get(x => x.Equals("monthly", caseSensitive: false));
    public Bindable<bool> IsNativeEnglish => NativeLanguage.Get(x => x == Language.English);
    /// <summary>
    /// An empty casing string means neutral casing, which is the value TapNeutralCasing stores.
    /// </summary>
    public Bindable<bool> IsNeutralCasing => Casing.Get(x => x.IsEmpty());
    public Bindable<bool> IsLowerCasing => Casing.Get(x => x == "lower");
    public Bindable<bool> IsUpperCasing => Casing.Get(x => x == "UPPER");

    public static Task Launch() => Forward<Preferences>();

    protected override void NavigationStarted()
    {
        base.NavigationStarted();

        // Both billing events call Refresh so that a purchase or restore made from another screen
        // shows up here.
        BillingContext.SubscriptionRestored.Handle(Refresh);
        BillingContext.SubscriptionPurchased.Handle(Refresh);

        // Fills the bindables as soon as the screen is being shown.
        Refresh();
    }

    public void Refresh()
    {
        HasPro.Set(BillingContext.Current.HasPro());
        Name.Set(User.FullName);
        BirthYear.Set(User.BirthYear.Or("not set"));
        NativeLanguage.Set(User.NativeLanguage);
        TranslateUI.Set(User.TranslateUI);
        IsLanguageSupported.Set(UITranslations.ContainSupportLanguages());
        Email.Set(User.Email);
        ToolsAvailable.Set(User.IsOfficialDomain());
        ForceToBasic.Set(User.ForceToBasic);
        Voice.Set(User.Voice);
        DailyGoal.Set(User.DailyGoalText());
        Reminders.Set(Domain.Reminder.GetCurrentReminders(User));
        LanguageLevel.Set(User.LanguageLevel);
        // The progress report setting is loaded asynchronously, so ProgressReport is set when that
        // task finishes, possibly after Refresh has returned; only the second item of the result
        // is used.
        ProgressReportState.Get().Then(x => ProgressReport.Set(x.Item2));
        SoundEffects.Set(!User.IsDingMuted);
        SeeTranslations.Set(User.SeeTranslations);
        SeeHardWordBanner.Set(User.ShowHardWordBanner);
        Casing.Set(User.Casing);
        // Only the VideoOrImage option counts as a video background; any other option sets this to
        // false.
        VideoBackground.Set(User.CardBackground is CardBackgroundOption.VideoOrImage);
        VersionMessage.Set("SolveRio for " + Session.Platform + ", version " + Session.AppVersion);
    }

    static User User => UserSession.Current;

    public Task TapMembership()
    {
        if (BillingContext.Current.IsBasic())
            return Membership.Launch("Menu", buginfoLink: true);
        else return SubscriptionComparison.Launch(buginfoLink: true);
    }

    public Task TapAccountInfo() => AccountInfoPopUp.Launch();

    public Task TapAgeSetting() => AgeSettingPopUp.Launch();

    public Task TapEmailSetting()
    {
        // Opens the popup only when the stored next visit date is more than a year before today;
        // otherwise nothing is shown and a completed task is returned.
        if (DateTime.Today.AddYears(-1).IsAfter(User.NextSecondaryEmailPopupVisit))
            return EmailSettingPopUp.Launch();

        return Task.CompletedTask;
    }

    public Task TapLanguageSelection() => LanguageSelection.Launch(false);

    public void TapTranslateUI()
    {
        // Flips the setting using the bindable's current value; the Refresh at the end brings the
        // bindable back in line with the user record.
        User.TranslateUI = !TranslateUI;
        // Marks the translation reminder as already shown once the user has changed this setting
        // here.
        User.TranslationReminderShown = true;
        Domain.Analytics.Record(Scope, "ui_translate", new { @on = TranslateUI ? "on" : "off", lang = User.NativeLanguage?.Name ?? "" });
        Refresh();
    }

    public Task TapLoginToPortal() => Device.OS.OpenBrowser(SolveRio.UrlDiscovery.GetMyProfileUrl(UserSession.Current.Email, UserSession.Current.UserId));

    public async Task<bool> TapLogout()
    {
        // If the user cancels, returns false at once and no waiting indicator is shown.
        if (!Dialogs.Confirm("Log out?", "Are you sure you want to log out?"))
            return false;

        Dialogs.ShowWaiting();
        var result = await Logout();
        Dialogs.HideWaiting();
        return result;
    }

    async Task<bool> Logout()
    {
        // When the session logout fails, the user is told they are offline and stays signed in on
        // this screen.
        if (!await Session.Logout())
        {
            DialogsViewModel.Current.Toast("You're currently offline.\nAttempting to logout may result in data loss.\nPlease go online and try again.");
            return false;
        }
        // Logout listeners run first, then the review deck is emptied, and only then does the app
        // move to the start screen.
        await OnLogOutHappened.Raise();
        ReviewCards.Deck.ClearCards();
        await Start.Launch();
        return true;
    }

    public async Task TapForceToBasic()
    {
        // Toggles ForceToBasic and then raises SubscriptionRestored, so billing listeners,
        // including this screen's Refresh handler, work out the membership again; milestones are
        // reloaded to match.
        User.ForceToBasic = !ForceToBasic;
        Domain.Analytics.Record("ForceToBasic", User.ForceToBasic.ToString());
        await BillingContext.SubscriptionRestored.Raise(new SubscriptionRestoredEventArgs());
        Milestones.Reload();
        Refresh();
    }

    public void AggressiveGC()
    {
        // Starts a loop on its own thread that calls GC.Collect every 300 milliseconds and never
        // ends, to put the app under garbage collection pressure.
        Thread.Pool.RunOnNewThread(async () =>
        {
            while (true)
            {
                await 300.Milliseconds();
                GC.Collect();
            }
        });

        Dialogs.Toast("Started... Watch for crashing.");
    }

    public async void UploadUserFile()
    {
        await UserFileStore.Upload();
        Dialogs.Toast("userfile uploaded");
    }

    public void TapBritishVoice()
    {
        User.Voice = "gb";
        Domain.Analytics.Record("Voice", User.Voice);
        Refresh();
    }

    public void TapAmericanVoice()
    {
        User.Voice = "us";
        Domain.Analytics.Record("Voice", User.Voice);
        Refresh();
    }

    public Task TapDailyGoal() => VM.Pages.DailyGoal.Launch(false);

    public Task TapReminderTimes() => ReminderTimes.Launch();

    public Task TapEnglishLevel() => EnglishLevel.Launch();

    public async Task TapProgressReport()
    {
        // Switches between "Monthly" and "Never"; the comparison ignores case, so a stored
        // "monthly" also counts as monthly.
        await ProgressReportState.Set(MonthlyProgressReport ? "Never" : "Monthly", showAlert: false);
        Refresh();
    }

    public void TapPlaySound()
    {
        // SoundEffects is the inverse of IsDingMuted, so assigning it flips the mute: if effects
        // are on (true), the ding becomes muted. Any audio that is playing is stopped.
        User.IsDingMuted = SoundEffects;
        Domain.Analytics.Record("Sound", User.PlaySound);
        Domain.AudioContext.Stop();
        Refresh();
    }

    public void TapSeeTranslations()
    {
        User.SeeTranslations = !SeeTranslations;
        Domain.Analytics.Record("SeeTranslations", User.SeeTranslations.ToString());
        Refresh();
    }

    public void TapShowHardWordBanner()
    {
        User.ShowHardWordBanner = !SeeHardWordBanner;
        Domain.Analytics.Record("SeeHardWordBanner", User.ShowHardWordBanner.ToString());
        Refresh();
    }

    public void TapNeutralCasing() => ChangeCasing("");

    public void TapLowerCasing() => ChangeCasing("lower");

    public void TapUpperCasing() => ChangeCasing("UPPER");

    void ChangeCasing(string casing)
    {
        User.Casing = casing;
        Domain.Analytics.Record("Casing", User.Casing);
        // Word.DesiredCasing is updated along with the user record so words are shown with the new
        // casing.
        Word.DesiredCasing = User.Casing;
        Refresh();
    }

    public async Task TapChallengeTypes()
    {
        await ChallengeTypes.Launch();
        Refresh();
    }

    public async Task TapWordExamples()
    {
        await WordExamples.Launch();
        Refresh();
    }

    public void ChangeCardBackground()
    {
        // Switches between the Branded and VideoOrImage backgrounds based on the option currently
        // shown.
        User.CardBackground = VideoBackground ? CardBackgroundOption.Branded : CardBackgroundOption.VideoOrImage;
        Refresh();
    }

    public Task TapImportWords() => ImportWordsPopUp.Launch();

    public Task TapClearCache() => CacheManager.ClearCache();

    public Task TabABTestsManage() => ABTestManage.Launch();

    public Task TabShowLogs() => FeedbackPopUp.Launch("Logs", intro: "", message: SolveRioDiagnostics.ShowLogs());

    /// <summary>
    /// Deletion runs in order: network check, two confirmations, marking the user as deleted, then
    /// logout.
    /// </summary>
    public async Task<bool> TapDeleteAccount()
    {
        if (await Session.IsOffline())
        {
            Dialogs.Alert("Network access is not available.");
            return false;
        }

        if (!Dialogs.Confirm("⚠️ Permanently Delete everything?", "Do you want to delete\nall your data forever?")) return false;

        if (!Dialogs.Confirm("💀 This cannot be undone!", "Are you 100% sure?\n\nYou will lose your knowledge map and history.")) return false;

        User.MarkAsDeleted();

        if (await Logout()) return true;

        // If logout fails, the deletion mark is cleared so the account is not left marked while
        // the user is still signed in.
        User.ResetDeletionState();

        return false;
    }
}
