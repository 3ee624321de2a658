/*
 * Builds the view trees for three onboarding pages: native-language selection, returning-user
 * recovery and the best-word prompt. Each page first lets its base build, then sets its title and
 * CSS class. It creates its text, image and centred buttons, nests them in a Wrapper and wires
 * each button to a method in the page's other part. Only the recovery page reads data while
 * building: its title is bound to IntroTitle and its first button's text comes from the stored
 * user.
 */
namespace UI.Pages
{
    [System.EscapeGCop("Auto-generated")]
    public partial class NativeLanguageSelection
    {
        public Zebble.Container Wrapper;
        public Zebble.TextView WordText;
        public Zebble.SpannableTextView Note;

        protected override async System.Threading.Tasks.Task InitializeFromMarkup()
        {
            await base.InitializeFromMarkup();
            Title = "Translations";
            CssClass = "green";
            Wrapper = new Zebble.Container { Id = "Wrapper" };
            WordText = new Zebble.TextView { Id = "WordText", CssClass = "title", Text = @"Translation" };
            Note = new Zebble.SpannableTextView { Id = "Note", CssClass = "intro", Text = @"Pick your mother tongue for instant translations." };
            // The image is 150 high with 20 above and 10 below, and is centred.
            var __imageView1 = new Zebble.ImageView { Path = @"images/world-languages.png" }.Set(x =>
            {
                x.Style.Height = 150;
            })
            .Set(x =>
            {
                x.Style.Margin(top: 20, bottom: 10);
            })
            ;
            __imageView1.Set(x =>
            {
                x.Style.BackgroundImageAlignment = Zebble.Alignment.Center;
            })
            ;
            var __center1 = new Center();
            // Opens the language picker; the Skip button below goes straight to the next step.
            var __primaryButton1 = new Zebble.PrimaryButton(null) { Text = @"Select Native Language" }
            .On(x => x.Tapped, () => SelectLanguage(), filePath: "C:\\SolveRio\\Melrato.App\\App.UI\\.zebble-generated.cs", lineNumber: 3888);
            var __center2 = new Center();
            var __secondaryButton1 = new Zebble.SecondaryButton { Text = @"Skip" }
            .On(x => x.Tapped, () => GoNext(), filePath: "C:\\SolveRio\\Melrato.App\\App.UI\\.zebble-generated.cs", lineNumber: 3893);
            await __center1.Add(__primaryButton1, animate: false); await __center2.Add(__secondaryButton1, animate: false);
            // The order in this array sets the top-to-bottom order on screen.
            await Wrapper.AddRange(new Zebble.View[] { WordText, Note, __imageView1, __center1, __center2 });
            await Body.Add(Wrapper, animate: false);
        }
    }
}
namespace UI.Pages
{
    [System.EscapeGCop("Auto-generated")]
    public partial class RetriveUser
    {
        protected override async System.Threading.Tasks.Task InitializeFromMarkup()
        {
            await base.InitializeFromMarkup();
            Title = string.Empty;
            // Bound rather than set, so the text follows IntroTitle, which the page fills when
            // initializing.
            var __textView1 = new Zebble.TextView { CssClass = "pg-title" }.Bind(x => x.Text, IntroTitle);
            var __stack1 = new Zebble.Stack { CssClass = "row" };
            var __center1 = new Center();
            // The text is computed once at build time from the previous user's email; these
            // buttons respond to Touched, not Tapped.
            var __primaryButton1 = new Zebble.PrimaryButton(null) { CssClass = "first", Text = GetLoginAsText() }
            .On(x => x.Touched, () => OnLoginAsTapped(), filePath: "C:\\SolveRio\\Melrato.App\\App.UI\\.zebble-generated.cs", lineNumber: 3984)
            .Set(x =>
            {
                x.Style.Margin.Top = 20;
            })
            ;
            var __center2 = new Center();
            var __primaryButton2 = new Zebble.PrimaryButton(null) { CssClass = "second", Text = @"Login with another email" }
            .On(x => x.Touched, () => OnLoginWithTapped(), filePath: "C:\\SolveRio\\Melrato.App\\App.UI\\.zebble-generated.cs", lineNumber: 3990)
            .Set(x =>
            {
                x.Style.Margin.Top = 20;
            })
            ;
            var __center3 = new Center();
            var __primaryButton3 = new Zebble.PrimaryButton(null) { CssClass = "third", Text = @"Start as a new user" }
            .On(x => x.Touched, () => OnStartNewTapped(), filePath: "C:\\SolveRio\\Melrato.App\\App.UI\\.zebble-generated.cs", lineNumber: 3996)
            .Set(x =>
            {
                x.Style.Margin.Top = 20;
            })
            ;
            await __center1.Add(__primaryButton1, animate: false); await __center2.Add(__primaryButton2, animate: false); await __center3.Add(__primaryButton3, animate: false);
            await __stack1.AddRange(new Zebble.View[] { __center1, __center2, __center3 });
            // Adds to a Wrapper this part doesn't create, so that container has to exist before
            // this runs.
            await Wrapper.AddRange(new Zebble.View[] { __textView1, __stack1 });
        }
    }
}
namespace UI.Pages
{
    [System.EscapeGCop("Auto-generated")]
    public partial class SelfAssessmentBestWord
    {
        public Zebble.Container Wrapper;
        public Zebble.TextView WordText;
        public Zebble.SpannableTextView Note;
        public Zebble.PrimaryButton LearnButton;

        protected override async System.Threading.Tasks.Task InitializeFromMarkup()
        {
            await base.InitializeFromMarkup();
            Title = string.Empty;
            CssClass = "green";
            Wrapper = new Zebble.Container { Id = "Wrapper" };
            // WordText and Note get no text here; the page's OnInitializing fills them from the
            // current batch.
            WordText = new Zebble.TextView { Id = "WordText", CssClass = "title" };
            Note = new Zebble.SpannableTextView { Id = "Note", CssClass = "intro" };
            var __imageView1 = new Zebble.ImageView { Path = @"images/best-words.png" }.Set(x =>
            {
                x.Style.Height = 150;
            })
            .Set(x =>
            {
                x.Style.Margin(top: 20, bottom: 10);
            })
            ;
            __imageView1.Set(x =>
            {
                x.Style.BackgroundImageAlignment = Zebble.Alignment.Center;
            })
            ;
            var __center1 = new Center();
            // Kept as a field, unlike the other buttons, so the page can reach it.
            LearnButton = new Zebble.PrimaryButton(null) { Id = "LearnButton", Text = @"Learn it" }
            .On(x => x.Tapped, () => Learn(), filePath: "C:\\SolveRio\\Melrato.App\\App.UI\\.zebble-generated.cs", lineNumber: 4105);
            await __center1.Add(LearnButton, animate: false);
            await Wrapper.AddRange(new Zebble.View[] { WordText, Note, __imageView1, __center1 });
            await Body.Add(Wrapper, animate: false);
        }
    }
}
