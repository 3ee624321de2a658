/*
 * Builds the English level page: a list of level items drawn with ItemView, a Continue button
 * enabled once Model.HasSelected is true, and a Not Sure button calling Model.TapNotSure. Not Sure
 * is hidden while Model.IsFromPreferences is true.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Domain;
using VM.Pages;
using Zebble;

namespace UI.Pages
{
    [Olive.EscapeGCop("Auto-generated")]
    [Zebble.Services.Css.SourceCode("Views/Onboarding/EnglishLevel.zbl")]
    partial class EnglishLevel : OnboardingPage<VM.Pages.EnglishLevel>
    {
        protected override async Task InitializeFromMarkup()
        {
            await base.InitializeFromMarkup();
            // Each row is an ItemView bound to one Item from Model.Items.
            var __itemView1 = new Zebble.CollectionView<VM.Pages.EnglishLevel.Item, EnglishLevel.ItemView>
            {
            };
            // The source and a fixed item size of 90 are set before the list is added to Content.
            __itemView1.Source = Model.Items;
            __itemView1.ItemSize = 90f;
            var __primaryButton1 = new PrimaryButton
            {
                Text = "Continue",
                Translate = true
            }.On(x => x.Tapped, () => Model.TapContinue()).Bind("Enabled", () => Model.HasSelected);
            // Ignored is bound to IsFromPreferences, so this button only shows when that flag is
            // false.
            var __secondaryButton1 = new SecondaryButton
            {
                Text = "Not Sure",
                Translate = true
            }.On(x => x.Tapped, () => Model.TapNotSure()).Bind("Ignored", () => Model.IsFromPreferences);
            await Content.Add(__itemView1);
            await Footer.AddRange(__primaryButton1, __secondaryButton1);
        }
    }
}
