/*
 * Builds the language-selection onboarding page from three parts stacked top to bottom: a search
 * box bound to Model.Query, a list of Model.Items, and a Continue button. The search box, wrapped
 * in an HSpacer with a gap, goes into BeforeScroller, so it stays apart from the list in Content.
 * The button goes into Footer. Each list item is drawn by the nested ItemView, which reads one
 * VM.Pages.LanguageSelection.Item. That row shows the item's flag and name and passes taps back to
 * the item.
 */
using System.Threading.Tasks;
using VM.Pages;
using Zebble;
using Zebble.Mvvm;
using System.Collections.Generic;
using Olive;
using Zebble.Device;

namespace UI.Pages
{
    [Olive.EscapeGCopAttribute("Auto-generated")]
    [Zebble.Services.Css.SourceCodeAttribute("Views/Onboarding/LanguageSelection.zbl")]
    class LanguageSelection : OnboardingPage<VM.Pages.LanguageSelection>
    {
        protected override async Task InitializeFromMarkup()
        {
            // The base setup runs first so that the BeforeScroller, Content and Footer regions
            // used below are ready before children are added.
            await base.InitializeFromMarkup();

            var hSpacer1 = new HSpacer();
		
            var solveRioTextInput1 = new SolveRioTextInput().Bind(nameof(Zebble.TextInput.Text), () => Model.Query);
		solveRioTextInput1.Placeholder = "Search Language";
		solveRioTextInput1.Rounded = true;
		solveRioTextInput1.Translate = true;

            var VGap1 = new VGap();

            // ItemSize fixes every row at 52 units, and ItemView is the template type the
            // collection uses for each Item in Model.Items.
            var CollectionView1 = new Zebble.CollectionView<VM.Pages.LanguageSelection.Item, LanguageSelection.ItemView> {
			ItemSize = 52
		};
		CollectionView1.Source = Model.Items;
		
            // Enabled follows Model.CanContinue, and a tap calls Model.TapContinue.
            var primaryButton1 = new PrimaryButton().Bind(nameof(Zebble.View.Enabled), () => Model.CanContinue).On(v => v.Tapped, () => Model.TapContinue());
		primaryButton1.Text = "Continue";
		primaryButton1.Translate = true;

            // The input goes into hSpacer first, so the spacer already holds it when it joins
            // BeforeScroller.
            await hSpacer1.Add(solveRioTextInput1);

            await BeforeScroller.AddRange(hSpacer1, VGap1);
            await Content.Add(CollectionView1);
            await Footer.Add(primaryButton1);
        }
        [Zebble.CacheViewAttribute]
        [Olive.EscapeGCopAttribute("Auto-generated")]
        [Zebble.Services.Css.SourceCodeAttribute("Views/Onboarding/LanguageSelection.zbl")]
        public class ItemView : Zebble.Stack, Zebble.ITemplate<VM.Pages.LanguageSelection.Item>
        {
            protected override async Task InitializeFromMarkup()
            {
                await base.InitializeFromMarkup();

                Style.Padding.Bottom(7.5f);

                // The outer spacer is the tap target for the whole row and shows the item's
                // BackgroundColor. Tapping anywhere on the flag or name calls Model.Tap.
                var spacer1 = new Spacer().Bind(nameof(Zebble.View.BackgroundColor), () => Model.BackgroundColor).On(v => v.Tapped, () =>
                {
			Model.Tap();
		});

                var row1 = new Row();

                var icon1 = new Icon().Bind(nameof(Icon.Path), () => Model.LangFlag);
		icon1.Sm = true;
		icon1.Circle = true;

                var hGap1 = new HGap();
		hGap1.Xs = true;

                var middle1 = new Middle();

                var light1 = new Light().Bind(nameof(TextView.Text), () => Model.Name);

                await middle1.Add(light1);

                await row1.AddRange(icon1, hGap1, middle1);

                await spacer1.Add(row1);
                await this.Add(spacer1);
            }

            /// <summary>
            /// All bindings in this row read this field, which starts as
            /// ViewModel.The&lt;Item&gt;().
            /// </summary>
            public VM.Pages.LanguageSelection.Item Model = ViewModel.The<VM.Pages.LanguageSelection.Item>();
        }
    }
}
