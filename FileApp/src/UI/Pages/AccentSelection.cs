/*
 * Builds an onboarding page where the user picks a preferred accent by tapping one of two flag
 * images, then moves on with Next. Each flag carries a key in its Data. OnInitializing turns off
 * tap flashing on each flag, wires taps to Toggle, and marks as active the flag whose key appears
 * in the user's stored voice. Toggle makes the tapped flag the only active one and saves the
 * user's voice when it changes.
 */
using System.Linq;
using System.Threading.Tasks;
using Domain;
using Zebble;
using Zebble.Device;
#pragma warning disable 1998

namespace UI.Pages
{
    using static ZebbleExtensions;
    using static ViewExtensions;
    using static ViewPropertySetterExtensions;
    using static StylesheetPropertyExtensions;

    [EscapeGCop("Auto-generated")]
    public class AccentSelection : Templates.NoTabs
    {
        public Stack Container;
        public Row Accents;

        /// <summary>
        /// Filled from the user's large-text preference in OnInitializing.
        /// </summary>
        public readonly Bindable<bool> LargeText = new Bindable<bool>();

        protected override async Task InitializeFromMarkup()
        {
            await base.InitializeFromMarkup();

            Title = "Translations";
            CssClass = "green";

            var middle = new Middle();
            var main = new Stack { CssClass = "main" };
            Container = new Stack { Id = nameof(Container), CssClass = "white-container" };

            var title = new TextView
            {
                CssClass = "title",
                Text = "Preferred Accent"
            }.Set(x => x.Style.Margin.Bottom = 20);

            Accents = new Row { Id = nameof(Accents), CssClass = "SectionAccent" };

            var center = new Center();
            var next = new PrimaryButton { Text = "Next" }.On(x => x.Tapped, GoNext);

            // The empty Canvas views are spacers around the flags. Only the images get a "Key",
            // which OnInitializing and GetActiveChildKey read back.
            await Accents.AddRange(new View[]
            {
                new Canvas(),
                new ImageView { Path = "/images/icons/gb.png" }.Set(x => x.Data["Key"] = "gb"),
                new Canvas(),
                new ImageView { Path = "/images/icons/usa.png" }.Set(x => x.Data["Key"] = "us"),
                new Canvas()
            });

            await center.Add(next);
            await Container.AddRange(new View[] { title, Accents, center });
            await main.Add(Container);
            await middle.Add(main);
            await Body.Add(middle);
        }

        public override async Task OnInitialized()
        {
            await base.OnInitialized();

            Analytics.Onboarding.Progress("6 Selecting Accent");
        }

        async Task GoNext()
        {
            await Waiting.Show(true);
            await Nav.Forward<AssessmentIntro>();
        }

        /// <summary>
        /// Falls back to "gb" when the stored voice has no value, so for such a user the British
        /// flag starts active.
        /// </summary>
        string Voice => User.Current.Voice.Or("gb");

        public override async Task OnInitializing()
        {
            await base.OnInitializing();
            
            LargeText.Value = User.Current.LargeText;

            foreach (var child in Accents.AllChildren.OfType<ImageView>())
            {
                child.AutoFlash = false;
                child.Tapped.Handle(Toggle);
                // The match is a substring test on the stored voice: for "gb" the gb flag is
                // active and the us flag is not.
                await child.SetPseudoCssState("active", Voice.Contains(child.Data["Key"].ToString()));
            }
        }

        async Task Toggle(TouchEventArgs args)
        {
            // Every sibling is cleared except the tapped view, including the spacers, so exactly
            // one flag is active afterwards.
            foreach (var field in args.View.Parent.CurrentChildren)
                await field.SetPseudoCssState("active", field == args.View);

            if (User.Current.Voice != GetActiveChildKey(Accents))
            {
                User.Current.Voice = GetActiveChildKey(Accents);
                UserFile.SaveInBackground();
            }
        }

        /// <summary>
        /// Single requires exactly one active child, which holds after Toggle because the spacers
        /// never become active.
        /// </summary>
        string GetActiveChildKey(View container) => container.CurrentChildren
            .Single(v => v.PseudoCssState == "active").Data["Key"].ToString();

        protected override bool ShowDailyProgress() => false;
    }
}
