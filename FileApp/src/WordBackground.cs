/*
 * Full-size background for a word sense card: an image bound to the sense, a blur cover over
 * images PhotoPolice flags, and a floating menu with share, note, favorite, list and report
 * actions. Setting Word or Sense updates the single sense bindable, from which word, sense ID,
 * lock state, opacity and image URL derive, so image and cover follow through bindings.
 * OnInitializing adds the image, then the menu, then the cover, with ZIndex 2 for the cover and 5
 * for the menu.
 */
using Domain;
using Domain.Services;
using Olive;
using System;
using System.IO;
using System.Threading.Tasks;
using UI.Modules;
using Zebble;
using Zebble.Mvvm;

internal partial class WordBackground : Canvas
{
    public string OverrideImageUrl;
    /// <summary>
    /// True when PhotoPolice says the word's image must be blurred; it shows the cover, sets
    /// opacity to 0.7 and removes the Report item.
    /// </summary>
    protected Bindable<bool> Locked => word.Get(x => PhotoPolice.ShouldBlur(x));
    Bindable<float> ImageOpacity => Locked.Get(x => x ? 0.7f : 1);
    Bindable<string> SenseId => sense.Get(x => x?.ID);

    protected Bindable<Word> word => sense.Get(x => x?.Word);

    /// <summary>
    /// Override URL wins; the Nothing background choice or a missing sense gives the empty image;
    /// otherwise the AI image URL, falling back to the verified one, with a locked /senses/ path
    /// switched to /senses-blurred/.
    /// </summary>
    Bindable<string> ImageUrl => sense.Get(x =>
    {
        if (OverrideImageUrl.HasValue()) return OverrideImageUrl;
        if (UserChoice == CardBackgroundOption.Nothing) return EmptyImage();
        if (x == null) return EmptyImage();

        var imagePath = x.GetAiImageUrl().Or(Domain.Services.WordImages.GetVerifiedImageUrl(x));

        if (imagePath == null)
            return EmptyImage();


        if (imagePath.HasValue())
            if (Locked)
                if (imagePath.Contains("/senses/"))
                    imagePath = imagePath.Replace("/senses/", "/senses-blurred/");

        return imagePath;
    });

    private static string EmptyImage() => "Images/Empty.png";

    public bool ShowMenu
    {
        // False marks the menu wrapper as ignored, hiding it.
        set => ReportWrapper.Ignored(!value);
    }

    /// <summary>
    /// When true the menu keeps only Share and, unless locked, Report.
    /// </summary>
    public bool CompactMenu { get; set; }

    Bindable<FileInfo> ImageFile => ImageUrl.Get(x => x?.AsUri().InCache());

    /// <summary>
    /// Wraps a word as a sense using its primary sense ID; null clears the sense.
    /// </summary>
    public Word Word { set => sense.Set(value == null ? null : new() { ID = value.PrimarySenseId, Word = value }); }

    public WordSense Sense { set => sense.Set(value); }

    protected readonly Bindable<WordSense> sense = new Bindable<WordSense>();
    protected readonly SolveRioImage Image = new SolveRioImage().Size(Length.AutoStrategy.Container).Set(x => x.FailedPlaceholderImagePath = EmptyImage());
    protected readonly Floating ReportWrapper = new Floating().TopRight().Padding(7.5f).ZIndex(5);
    public readonly Icon ReportIcon = new Icon("more_horizontal_focus").Xs<Icon>();
    public readonly SecondaryIconButton ReportIconButton = new SecondaryIconButton().Set(x => x.Circle = true).Set(x => x.Dense = true);
    public readonly BlurCover Cover = new BlurCover().Hide().ZIndex(2);
    public WordBackground()
    {
        this.BackgroundColor(SolveRioColors.Background).Size(Length.AutoStrategy.Container);

        Image.Bind("Path", () => ImageUrl);
        Image.Bind("Opacity", () => ImageOpacity);

        ReportIconButton.On(x => x.Tapped, TapReport);

        Cover.Frame = this;
        Cover.Text.Set("Show Image");
        Cover.ShowLock.Set(false);
        // Tapping the cover runs the photo peek feature.
        Cover.On(x => x.Tapped, Feature.PhotoVideo.Peek);
        Cover.Bind("Visible", () => Locked);
    }

    public override async Task OnInitializing()
    {
        await base.OnInitializing();

        await Add(Image);

        // Virtual; an override that adds nothing leaves the card without a menu, while the cover
        // is still added on top.
        await EnableReporting();
        await Add(Cover);
    }

    protected virtual async Task EnableReporting()
    {
        await ReportIconButton.Add(ReportIcon);
        await ReportWrapper.Add(ReportIconButton);
        await Add(ReportWrapper);
    }

    protected static CardBackgroundOption UserChoice => UserSession.Current.CardBackground;

    private static CustomWordList DefaultList() => UserSession.Current.CustomSenseLists.FirstOrDefault(x => x.IsDefault());

    /// <summary>
    /// Adds the sense to the user's default list, stopping silently with no word or no default list
    /// and toasting instead of adding a duplicate sense ID; an uncertain word is also queued to
    /// learn.
    /// </summary>
    async Task AddWord()
    {
        if (word.Value == null) return;
        var list = DefaultList();
        if (list == null) return;
        if (list.WordsSense.ContainsKey(SenseId))
        {
            await Dialogs.Current.Toast("Already added.");
            return;
        }

        list.Add(word, SenseId);

        if (UserSession.Current.Knowledge.IsUncertain(word))
            UserSession.Knowledge.AddToLearn(word);

        await Dialogs.Current.Toast("Added to favorite.");
    }

    /// <summary>
    /// Used in the Report item's label and as the report message's type.
    /// </summary>
    protected virtual string Type => "Image";

    void TapReport()
    {
        // The menu anchors at the icon's bottom right; a null is passed for each item left out by
        // CompactMenu or Locked.
        ViewModel.The<VM.Components.ContextMenu>().Open(ReportIcon.GetBottomRight(),
            new VM.Components.ContextMenu.ItemDto("Share", "share2", async () =>
            {
                // Awaits the word's content before sharing; the Senses value is read and
                // discarded.
                _ = (await word.Value.Content()).Senses;
                // The share text puts the word and its lowercased form in a dictionary link, sent
                // on the UI thread.
                await Zebble.Thread.UI.Run(() => Device.Sharing.Share($"Learn {word}\n https://www.vocab.example/dictionary/{word.ToString().ToLower()}", null, null, null, null, null, OnError.Toast));
            }, true),
            CompactMenu ? null : new VM.Components.ContextMenu.ItemDto("Add Note", "clipboard", async () =>
            {
                await VM.Pages.AddNoteToWordPopUp.Launch(sense);
                this.WithAllParents().Do(x => x.AllDescendants<SenseNoteView>().Do(y => y.RefreshNote()));
            }, false),
            CompactMenu ? null : new VM.Components.ContextMenu.ItemDto("Favorite", "star", AddWord, false),
            CompactMenu ? null : new VM.Components.ContextMenu.ItemDto("Add to list", "bookmark", () => VM.Pages.SelectFavoriteListPopUp.Launch(word, SenseId), true),
            Locked ? null : new VM.Components.ContextMenu.ItemDto("Report " + Type, "flag_contextmenu", async () =>
                    {
                        // No report is sent without a sense ID.
                        if (SenseId.Value == null) return;
                        await new ReportContentQueueMessage(Type, SenseId, word).Send();
                        await Dialogs.Current.Toast("Thank you for caring.");
                    }, false));
    }
}
