/*
 * Shows a modal for choosing what appears behind a card, with one tappable row for each of three
 * CardBackgroundOption values. Each row holds its mode and a shared callback. Tapping a row calls
 * OnSave with that mode, which stores the choice in the current user session, marks the matching
 * row and closes the modal. When the modal opens, the row that matches the stored session value is
 * marked.
 */
namespace UI.Pages
{
    using System;
    using Domain;
    using Olive;
    using Olive.Security;
    using System.Threading.Tasks;
    using Zebble;
    using Zebble.Services;
    using Zebble.Services.Css;
    
    [Olive.EscapeGCop("Auto-generated")]
    [SourceCode("Views/Settings/CardBackground.zbl")]
    internal class CardBackground : BaseModal
    {
        public Stack ProgressOptions = new Stack();

        protected override async Task InitializeFromMarkup()
        {
            await base.InitializeFromMarkup();
            this.ProgressOptions.Id ="ProgressOptions";
            await this.Content.Add(this.ProgressOptions, render : false); 
        }

        public override async Task OnInitializing()
        {
      await base.OnInitializing();

      Title.Set("Card Background");
      // The icon folder is chosen by the session's dark-mode flag, white for dark and black
      // otherwise.
      IconImage.Path("Images/Icons/" + (Session.IsDark ? "white": "black") +"/card-background.png").Width.Set(Length.AutoStrategy.Content);

      await ProgressOptions.AddRange(new ProgressOption(CardBackgroundOption.Language, OnSave),
                                     new ProgressOption(CardBackgroundOption.Progress, OnSave),
                                     new ProgressOption(CardBackgroundOption.Both, OnSave));

      // This must run after the rows are added, because marking reaches only rows that are already
      // children of ProgressOptions.
      HighlightMatchingOption(UserSession.Current.CardBackground);
    }

    void HighlightMatchingOption(CardBackgroundOption mode) => ProgressOptions.AllChildren<ProgressOption>().Do(opt => opt.Matches(mode));

    async Task OnSave(CardBackgroundOption mode)
    {
      UserSession.Current.CardBackground = mode;

      HighlightMatchingOption(mode);
      // CloseTouched is awaited last, so the session value is already set and the rows are already
      // marked when the modal closes.
      await CloseTouched();
    }
    
    class ProgressOption : Zebble.Row
    {
        readonly CardBackgroundOption Mode;
        readonly Func<CardBackgroundOption, System.Threading.Tasks.Task> OnTapped;

#region --- Groups ---
readonly Canvas GroupIcon = new Canvas(){CssClass = "canvas-group"};
readonly TextView Title = new TextView();
readonly TextView Description = new TextView(){CssClass = "desc-text"};
#endregion
        public ProgressOption(CardBackgroundOption mode, Func<CardBackgroundOption, System.Threading.Tasks.Task> onTapped) { Mode = mode; OnTapped = onTapped;}

        public override async Task OnInitializing()
        {
   await base.OnInitializing();
   CssClass = "radio-group";
   // Each row passes its own Mode to the shared callback, so one handler serves every option.
   Tapped.Handle(() => OnTapped(Mode));

   var details = new Stack();
   // The description is wrapped in parentheses and gets a closing period inside them.
   await details.AddRange(Title.Text(Mode.Title()),
                          Description.Text("(" + Mode.Description() + ".)"));

   await this.AddRange(GroupIcon, details);
  }

  /// <summary>
  /// Sets the "active" pseudo-state only on the row whose Mode equals the given mode, so calling
  /// this on every row leaves only the matching row marked.
  /// </summary>
  public void Matches(CardBackgroundOption mode) => base.PseudoCssState = "active".OnlyWhen(Mode == mode);
    }
    }
}
