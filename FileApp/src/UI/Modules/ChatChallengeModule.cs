/*
 * Turns a chat module into a word challenge. Load stores the word and its learning record, and
 * AssignRandomPerson picks a persona. Activate then writes a prompt naming that persona and word
 * into the input box and sends it. OnPreRender rebuilds the layout by moving the messages' image
 * into a header row, next to a Target stack that holds a Skip button wired to the subclass's
 * CorrectTapped.
 */
namespace UI.Modules;

using System.Threading.Tasks;
using Domain;
using Olive;
using Zebble;

abstract class ChatChallengeModule : FantasyChatModule, ITextControl
{
    protected readonly WordText TheWord = new();

    readonly WordExample TheExample = new();

    public Row Header = new();
    protected DefaultChoiceButton SkipButton = new();
    public Stack Target = new Stack().Id("Target");

    protected ChatChallengeModule() : base(null, null)
    {
    }

    string ITextControl.Text { get => TheExample.Text; set => TheExample.Text = value; }

    protected override int ImageSize => 90;

    public async Task AssignRandomPerson()
    {
        var peopleCategory = Category.Of(CategoryType.People);
        await Category.Load(peopleCategory, fullyLoad: false);
        // Uses the People subjects the user liked; if Or finds that empty, it falls back to the
        // category's subjects, and PickRandom chooses one.
        Person = UserSession.Current.Subjects.Liked(CategoryType.People).Or(peopleCategory.GetSubjects()).PickRandom();
    }

    public void Load(Word word)
    {
        Learning = word.Learning();
        TheWord.Text = word.ToString();
    }

    protected override Task SendTapped()
    {
        Analytics.Record(ChatBotScope, "ChallengeSent");
        return base.SendTapped();
    }

    public override async Task OnInitialized()
    {
        await base.OnInitialized();

        BackgroundColor = SolveRioColors.Background;
        Header.BackgroundColor = SolveRioColors.Light2.OrIfDark(SolveRioColors.Dark1);
        Messages.Padding(bottom: 15);
    }

    public override async Task OnPreRender()
    {
        await base.OnPreRender();

        // The image is pulled out of the Center inside Messages before that Center is ignored
        // below, so the image stays visible in the header.
        var image = Messages.FindDescendent<Center>().FindDescendent<ImageView>();
        Header.Id("HeaderRow").Height(Length.AutoStrategy.Content).Width(Length.AutoStrategy.Container).Margin(bottom: 20);
        await Header.Add(image, awaitNativeAddition: false);

        await AddAt(0, Header, awaitNativeAddition: false);
        var center = Messages.FindDescendent<Center>();
        await center.IgnoredAsync();

        SkipButton.Width(118).Height(30).BackgroundColor(SolveRioColors.Turquoise).Margin(10, 0, 10, 10).CenterHorizontally()
            .On(x => x.Tapped, CorrectTapped);
        SkipButton.ContentValue.Text("Skip").TextColor(SolveRioColors.White).Font(size: 9);

        var skipRow = new ChoiceRow().Height(Length.AutoStrategy.Content);
        // Binding keeps the skip row exactly as wide as Target.
        skipRow.Width.BindTo(Target.Width);
        await skipRow.Add(SkipButton, awaitNativeAddition: false);

        Target.Width(Length.AutoStrategy.Container).Height(Length.AutoStrategy.Content);
        await Target.Add(skipRow, awaitNativeAddition: false);
        await Header.Add(Target, awaitNativeAddition: false);

        Header.FindDescendent<ImageView>()?.Margin(top: 10);
    }

    public abstract Task CorrectTapped();

    public void Activate()
    {
        // Load and AssignRandomPerson should run first; with no person or word, the
        // null-conditionals leave blanks in the prompt.
        Input!.Text = $"Act as {Person?.Name}. Ask a single brief question using the English word '{TheWord.Text?.ToLower()}'.";

        // RunInParallel starts the send without awaiting it, so Activate returns at once.
        SendTapped().RunInParallel();
    }
}
