/*
 * Builds a consent popup with four checkboxes and two buttons. Each checkbox's Checked state is
 * bound to a flag on the view model, and each tap is forwarded to that model's toggle method.
 * InitializeFromMarkup creates every control first, then nests them bottom-up: checkboxes into a
 * stack, the stack into a sticky scroll inside a content frame, and finally the frame, a gap and
 * the button group into Content. The view model is fetched once per popup instance in a field
 * initializer.
 */
namespace UI.Pages
{
    [Zebble.CacheView]
    [Olive.EscapeGCop("Auto-generated")]
    [Zebble.Services.Css.SourceCode("Views/Onboarding/FirebaseAnalyticsConsentPopUp.zbl")]
    internal class FirebaseAnalyticsConsentPopUp : BaseMatchedPopUp, Zebble.ITemplate<VM.Pages.FirebaseAnalyticsConsentPopUp>
    {
        protected override async System.Threading.Tasks.Task InitializeFromMarkup()
        {
            await base.InitializeFromMarkup();
            // Sizes the frame by its children, so the scroll area's height follows the checkbox
            // list.
            var __contentFrame1 = new ContentFrame { Style = { Height = Zebble.Length.AutoStrategy.Content } };
            var __vStickyScroll1 = new VStickyScroll();
            var __stack1 = new Zebble.Stack();
            // The tap calls a toggle rather than setting Checked directly, and the binding then
            // shows whatever value Model.AdStorage holds.
            var __customCheckBox1 = new CustomCheckBox { Text = @"Ad Preferences Storage", Detail = @"We use identifiers on app to make ads more relevant to you. By allowing this, you enjoy a tailored advertising experience." }.Bind("Checked", () => Model.AdStorage).On(v => v.Tapped, () => Model.ToggleAdStorage());
            var __customCheckBox2 = new CustomCheckBox { Text = @"See Better Ads", Detail = @"When you agree to share your data with Google, we can show you more relevant ads as you browse online. Your consent helps us understand what you like." }.Bind("Checked", () => Model.AdUserData).On(v => v.Tapped, () => Model.ToggleAdUserData());
            var __customCheckBox3 = new CustomCheckBox { Text = @"Personalized Advertising Choices", Detail = @"Let's make the ads you see more interesting for you. With your consent, we'll customize the ads according to your interests and preferences." }.Bind("Checked", () => Model.AdPersonalization).On(v => v.Tapped, () => Model.ToggleAdPersonalization());
            var __customCheckBox4 = new CustomCheckBox { Text = @"Analytics Data Storage", Detail = @"We collect basic data using app identifiers to learn how you interact with it. This helps us measure things like how long you visit and what features you use, ensuring we can keep improving for you." }.Bind("Checked", () => Model.AnalyticsStorage).On(v => v.Tapped, () => Model.ToggleAnalyticsStorage());
            var __vGap1 = new VGap();
            var __hButtonGroup1 = new HButtonGroup();
            var __secondaryButton1 = new SecondaryButton { Text = @"No, Thanks", Translate = true }.On(v => v.Tapped, () => Model.TapClose());
            var __primaryButton1 = new PrimaryButton { Text = @"Yes, I'm in", Translate = true }.On(v => v.Tapped, () => Model.TapAccept());
            // Argument order sets the on-screen order of the checkboxes.
            await __stack1.AddRange(__customCheckBox1, __customCheckBox2, __customCheckBox3, __customCheckBox4);
            await __vStickyScroll1.Add(__stack1, false);
            await __contentFrame1.Add(__vStickyScroll1, false);
            await __hButtonGroup1.AddRange(__secondaryButton1, __primaryButton1);
            // The frame, gap and buttons are added in that order, so the buttons sit below the
            // scrolling list.
            await Content.AddRange(__contentFrame1, __vGap1, __hButtonGroup1);
        }

        /// <summary>
        /// Both closing the popup and "No, Thanks" end in Model.TapClose.
        /// </summary>
        public override System.Threading.Tasks.Task TapClose() => Model.TapClose();

        public override async System.Threading.Tasks.Task OnPreRender()
        {
            await base.OnPreRender();
            // Runs after the base pre-render so that Content sizes to its children.
            Content.Height(Zebble.Length.AutoStrategy.Content);
        }

        public VM.Pages.FirebaseAnalyticsConsentPopUp Model = Zebble.Mvvm.ViewModel.The<VM.Pages.FirebaseAnalyticsConsentPopUp>();
    }
}
