/*
 * Shows a small "more" icon over a word's image or video and opens a one-item context menu for
 * reporting it. LoadImage or LoadVideo must be called first: they store the word, its primary
 * sense id and the media type used by the menu label and the report page. Until a sense id is
 * present the icon stays hidden. In pre-render the icon sits 10 px from the left, or is bound 10
 * px from the parent's right edge.
 */
using System.Threading.Tasks;
using Domain;
using Olive;
using Zebble;
using UI.Pages;

class AssetOptions : ImageView
{
    Word Word;
    string SenseId, Type;

    public bool AlignLeft { get; set; }

    public AssetOptions()
    {
        // Any tap opens the context menu, whose only item is the report action.
        Tapped.Handle(OpenContextMenu);

        this.Absolute(true).Y(10).Size(30).Path(Session.IsDark ? "Images/Icons/gray4/more_horizontal_focus.png" : "Images/Icons/eggplant/more_horizontal_focus.png");
    }

    public override async Task OnPreRender()
    {
        await base.OnPreRender();

        // If no parent is attached yet, right alignment waits for ParentSet, since the binding
        // needs Parent.Width.
        if (AlignLeft) this.X(10);
        else if (Parent != null) DoAlignRight();
        else ParentSet.Handle(DoAlignRight);
    }

    public void LoadVideo(Word word) => Load(word, "Video");

    public void LoadImage(Word word) => Load(word, "Image");

    void Load(Word word, string type)
    {
        Word = word;
        SenseId = word?.PrimarySenseId;
        // A null word gives a null SenseId, so the icon is hidden and there is nothing to report.
        Visible = SenseId.HasValue();

        Type = type;
    }

    void OpenContextMenu()
    {
        // A left-aligned icon opens the menu to its right, so the menu stays on screen.
        var at = this.GetBottomRight();
        if (AlignLeft) at = new Point(at.X + 150, at.Y);

        // The item label follows the loaded type, for example "Report Image", and choosing it runs
        // ShowReport.
        ViewModel.The<VM.Components.ContextMenu>().Open(at, new VM.Components.ContextMenu.ItemDto($"Report {Type}", "flag_contextmenu", ShowReport));
    }

    async Task ShowReport()
    {
        if (Word is null) return;

        await ReportContent.Launch(Word, Type, SenseId);
    }

    /// <summary>
    /// The binding follows later size changes; for example, a parent 300 wide puts this 30-wide
    /// icon at X 260.
    /// </summary>
    void DoAlignRight() => X.BindTo(Parent.Width, Width, (x, y) => x - y - 10);
}
