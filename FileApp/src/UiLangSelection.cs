/*
 * Onboarding step for choosing between an English and a native-language UI, filling the base
 * page's Content with two tappable rows and its Buttons with Continue. Either tap sets IsNative,
 * highlights the matching radio canvas, writes TranslateUI to the session and re-sets the title
 * and button text. Launch skips the page when no supported translation exists. ContinueTapped
 * routes to topic selection, the learning goal or the challenge, depending on whether the user
 * came from onboarding and on their age group.
 */
using UI;
using UI.Pages;
using Domain;
class UiLangSelection : OnboardingPage
{
    public RadioButton EnglishCanvas = new();
    public RadioButton NativeCanvas = new();
    public Bold NativeTextView = new();
    public PrimaryButton ContinueButton = new();
    
    /// <summary>
    /// Set in OnInitializing from the IsFromOnboarding nav parameter that Launch passes.
    /// </summary>
    bool IsFromOnboarding { get; set; }
    bool IsNative;

    protected override async Task InitializeFromMarkup()
    {
        await base.InitializeFromMarkup();

        var englishRow = new Row
            {
                BackgroundColor = SolveRioColors.Frame
            }.On(x => x.Tapped, EnglishTapped).Set(x =>
            {
                x.Style.Height = 40;

                x.Style.Margin(null, null, null, 0, 30, 10, 30);
            }).Set(x => x.Data["Key"] = "English");

        EnglishCanvas.Id("EnglishCanvas");
        var englishText = new Bold { Text = "English" }.Set(x => x.Style.Font.Size = 14).Set(x => x.Style.Margin.Top = 11)
            .Set(x => x.Style.TextAlignment = Alignment.Left);

        var nativeRow = new Row
            {
                BackgroundColor = SolveRioColors.Frame
            }.On(x => x.Tapped, NativeTapped).Set(x =>
            {
                x.Style.Height = 40;

                x.Style.Margin(null, null, null, 0, 30, 10, 30);
            }).Set(x => x.Data["Key"] = "Persian");

        NativeCanvas.Id("NativeCanvas");
        NativeTextView.Id("NativeTextView").Set(x => x.Style.Font.Size = 14)
            .Set(x => x.Style.Margin.Top = 11).Set(x => x.Style.TextAlignment = Alignment.Left);

        var buttonCenter = new Center();
        ContinueButton.Id("ContinueButton").Text("Continue").On(x => x.Tapped, ContinueTapped)
            .Set(x => x.Style.BorderRadius = 23).Set(x => x.Style.Opacity = 0.2f);

        await englishRow.AddRange(new View[] { EnglishCanvas, englishText });
        await nativeRow.AddRange(new View[] { NativeCanvas, NativeTextView });
        await buttonCenter.Add(ContinueButton);
        await Content.AddRange(new View[] { englishRow, nativeRow });
        await Buttons.Add(buttonCenter);
    }

    readonly static AnalyticsScope OnboardingScope = new("Onboarding");

    protected override float Progress => .5f;

    protected override string LottieFile => "Onboarding/AppUILanguage.json";

    protected override string PageTitle => "Preferred App Language?";

    public static Task Launch(bool isFromOnboarding = true)
    {
        // Without supported translation languages the page is skipped. During onboarding,
        // TranslateUI is turned off and the flow moves to LearningGoal; otherwise the challenge
        // launches.
        if (UITranslations.ContainSupportLanguages())
            return Nav.Forward<UiLangSelection>(new { IsFromOnboarding = isFromOnboarding });
        else if (isFromOnboarding)
        {
            UserSession.Current.TranslateUI = false;
            return Nav.Forward<LearningGoal>();
        }
        else
            return VM.Pages.Challenge.Launch();
    }

    public override async Task OnInitializing()
    {
        await base.OnInitializing();

        Analytics.Record(OnboardingScope, "Enter");

        IsFromOnboarding = Nav.Param<bool>("IsFromOnboarding");

        UserSession.Current.TranslationReminderShown = true;
        // The native row's label is the user's native language name, or empty when there are no
        // supported languages or no native language.
        NativeTextView.Text = UITranslations.ContainSupportLanguages() ? UserSession.Current.NativeLanguage?.Name : string.Empty;
    }

    public override async Task OnPreRender()
    {
        await base.OnPreRender();

        var backButton = NavBar.Left.AllChildren<ImageView>().FirstOrDefault();
        // During onboarding, the nav bar's first image view is hidden.
        if (backButton != null && IsFromOnboarding)
            await backButton.IgnoredAsync();

        // Preselects a row: native during onboarding or when the user already translates the UI,
        // English otherwise. Either way, this also enables Continue.
        if (IsFromOnboarding || User.TranslateUI)
            await NativeTapped();
        else
            await EnglishTapped();

    }

    Task EnglishTapped() => SetPreferredUILanguage(false);

    Task NativeTapped() => SetPreferredUILanguage(true);

    async Task SetPreferredUILanguage(bool isNative)
    {
        IsNative = isNative;

        await ActivateButtons();
    }

    async Task ActivateButtons()
    {
        ContinueButton.Opacity(1);

        if (IsNative)
        {
            EnglishCanvas.Background(Colors.Transparent);
            NativeCanvas.Background(SolveRioColors.Turquoise);
            UserSession.Current.TranslateUI = true;
        }
        else
        {
            EnglishCanvas.Background(SolveRioColors.Turquoise);
            NativeCanvas.Background(Colors.Transparent);
            UserSession.Current.TranslateUI = false;
        }

        RefershPageManually();

    }

    void RefershPageManually()
    {
        // Each text is set to empty and then back so the views receive a fresh value after
        // TranslateUI changes. The title string here matches PageTitle.
        TitleView.Text("").Text("Preferred App Language?");
        ContinueButton.Text(string.Empty).Text("Continue").Translate();
    }

    /// <summary>
    /// True when the stored age group string equals AdultProfessional's string form. During
    /// onboarding, such users skip LearningGoal.
    /// </summary>
    bool SkipGoalPage =>
        User.AgeGroup == AgeGroup.AdultProfessional.ToStringOrEmpty();

    async Task ContinueTapped()
    {
        // Opacity starts at 0.2 and becomes 1 only through ActivateButtons, so it acts as the
        // enabled flag.
        if (ContinueButton.Opacity != 1) return;

        Analytics.Record(OnboardingScope, (IsNative ? "native" : "english"), new { Nat = UserSession.Current.NativeLanguage?.Name ?? "" });
        Analytics.Record(OnboardingScope, "Next");
        UserSession.Current.DontShowReminderTimes = true;
        // Outside onboarding, both conditions are false and the challenge launches.
        if (SkipGoalPage && IsFromOnboarding)
            await Nav.Forward<TopicSelection>();
        else if ((IsFromOnboarding && !SkipGoalPage))
            await Nav.Forward<LearningGoal>();
        else
            await VM.Pages.Challenge.Launch();
    }

    /// <summary>
    /// A 20×20 canvas with radius 10, which makes a circle, and a turquoise border; ActivateButtons
    /// fills the selected one.
    /// </summary>
    public class RadioButton : Canvas
    {
        protected override async Task InitializeFromMarkup()
        {
            await base.InitializeFromMarkup();

            this.Style.Width(20);
            this.Style.Height(20);
            this.Style.Margin(12, 7, 0, 7);
            this.Style.Border = 2;
            this.Style.Border.Color = SolveRioColors.Turquoise;
            this.Style.BorderRadius = 10f;
        }
    }
}
