/*
 * Shows an onboarding step where the user confirms or changes their native language before moving
 * on to DiscoverSelect. The chosen language is held in a static Bindable shared by every instance
 * of the page. The flag image and the language name are bound to it through converter methods, so
 * each Set on it refreshes both. On first use it is filled from the session's native language, or
 * else from a guess based on the session's country code. Tapping the language row opens a picker,
 * and Continue copies the chosen value into the session.
 */
namespace UI.Pages
{
    using Domain;
    using Olive;
    using System;
    using System.Threading.Tasks;
    using System.Collections.Generic;
    using Zebble;
    using Zebble.Services.Css;

    [Olive.EscapeGCop("Auto-generated")]
    [SourceCode("Views/Discover/DetectedLanguage.zbl")]
    internal class DetectedLanguage : BaseModal
    {
        public TextView SolverioTitleText = new TextView();
        public TextView TitleText = new TextView();
        public TextView HighlightTitle = new TextView();
        public ImageView IdiomsImage = new ImageView();
        public TextView ContentText = new TextView();
        public Row SelectedLanguageRow = new Row();
        public ImageView CountryImage = new ImageView();
        public TextView SelectedLanguage = new TextView();
        public ImageView EditImage = new ImageView();
        public PrimaryButton IdiomsButton = new PrimaryButton(null);
        public Row StepsRow = new Row();

        /// <summary>
        /// Because it is static, the value outlives each page instance, so a language picked
        /// earlier is still shown when the page opens again.
        /// </summary>
        static readonly Bindable<Language> CurrentLanguage = new Bindable<Language>();

        protected override async Task InitializeFromMarkup()
        {
            await base.InitializeFromMarkup();
            this.SolverioTitleText.Id ="SolverioTitleText";
            this.SolverioTitleText.Text = "SolveRio";
            this.TitleText.Id ="TitleText";
            this.TitleText.Text = "translates words in your";
            this.HighlightTitle.Id ="HighlightTitle";
            this.HighlightTitle.Text = "native language";
            this.IdiomsImage.Id ="IdiomsImage";
            this.IdiomsImage.Path ="images/Idioms/Idioms_Language.png";
            this.ContentText.Id ="ContentText";
            this.ContentText.Text = "My language is:";
            this.SelectedLanguageRow.Id ="SelectedLanguageRow";
            this.SelectedLanguageRow.On(x => x.Tapped, SelectLanguageTapped); 
            this.CountryImage.Id ="CountryImage";
            // Each change to CurrentLanguage goes through SelectedLanguageFlag to produce the
            // image path.
            this.CountryImage.Bind(nameof(ImageView.Path), () => CurrentLanguage, SelectedLanguageFlag); 
            this.SelectedLanguage.Id ="SelectedLanguage";
            this.SelectedLanguage.Bind(nameof(TextView.Text), () => CurrentLanguage, SelectedLanguageName); 
            this.EditImage.Id ="EditImage";
            this.EditImage.Path ="images/Icons/black/pencil.png";
            await this.SelectedLanguageRow.AddRange(
            this.CountryImage,
            this.SelectedLanguage,
            this.EditImage);
            this.IdiomsButton.Id ="IdiomsButton";
            this.IdiomsButton.Text = "Continue";
            this.IdiomsButton.On(x => x.Tapped, ContinueTapped); 
            this.StepsRow.Id ="StepsRow";
            var __canvas1 = new Canvas{CssClass = "step"};
            var __canvas2 = new Canvas{CssClass = "step"};
            var __canvas3 = new Canvas{CssClass = "step"};
            var __canvas4 = new Canvas{CssClass = "step"};
            await this.StepsRow.AddRange(
            __canvas1,
            __canvas2,
            __canvas3,
            __canvas4);
            await this.Content.AddRange(
            this.SolverioTitleText,
            this.TitleText,
            this.HighlightTitle,
            this.IdiomsImage,
            this.ContentText,
            this.SelectedLanguageRow,
            this.IdiomsButton,
            this.StepsRow); 
        }
        public override async Task OnInitializing() 
        {
            await base.OnInitializing();

            // The step indicator row is taken out of the layout on this page.
            await StepsRow.IgnoredAsync();
            // The value is filled only when empty, so an earlier choice is not overwritten; if
            // both the session value and the country guess are null, the row shows the placeholder
            // text.
            if (CurrentLanguage.Value == null)
                CurrentLanguage.Set(UserSession.Current.NativeLanguage ?? CountryHelpers.GuessLanguageByCountryCode(UserSession.Current.CountryCode));
        }

        /// <summary>
        /// A null language shows "Select…".
        /// </summary>
        string SelectedLanguageName(Language language) => (language?.Name).Or("Select…");

        string SelectedLanguageFlag(Language language)
        {
            // With no language, the generic idioms picture takes the place of a flag; otherwise
            // the language's short code is mapped to a country code, and the path is images/Flags/
            // followed by that code and .png.
            if (language == null) return "images/Idioms/Idioms_Language.png";
            return "images/Flags/" + Country.GuessCountryCode(language.ShortCode) + ".png";
        }

        async Task ContinueTapped()
        {
            // Continue refuses to go on while nothing is selected, which keeps null out of the
            // session.
            if (CurrentLanguage.Value == null)
            {
                Alert.Toast("Select your native language first.").RunInParallel();
                return;
            }

            // The session is written only here, so picking a language and leaving without Continue
            // changes only the shared bindable.
            UserSession.Current.NativeLanguage = CurrentLanguage;
            await Nav.Go<DiscoverSelect>();
        }

        Task SelectLanguageTapped()
        {
            // The callback runs once a language is chosen; setting the shared bindable refreshes
            // the bound flag and name, and the picker is then closed by navigating back.
            return SelectLanguage.Launch(async selectedLanguage =>
            {
                CurrentLanguage.Set(selectedLanguage);

                await Nav.Back();
            });
        }
    }
}
