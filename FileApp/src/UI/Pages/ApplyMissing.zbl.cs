/*
 * Shows two reels of words from the view model's data: one of words to confirm as already known,
 * and one of words to add to learning, each with its own confirm button. Markup setup builds the
 * layout. OnInitialized then fills both reels, hooks each carousel's data-changed event to the
 * matching refresh, and reruns both refreshes whenever the page is shown or revisited. Each apply
 * handler asks for confirmation, records the words it adds, saves the user file store and
 * refreshes its reel. Once the shared data reports empty, a refresh shows a toast and navigates
 * home.
 */
using Domain;
using VM.Pages;
using Zebble.Services.Css;

namespace UI.Pages
{
    [EscapeGCop("Auto-generated")]
    [CacheView]
    [SourceCode("Views/Misc/Profile/Widgets/ApplyMissing.zbl")]
    class ApplyMissing : NavBarPage, ITemplate<VM.Pages.ApplyMissing>
    {
        /// <summary>
        /// Every method here reads the Known and Unknown word lists through this model's
        /// Data.Value.
        /// </summary>
        public VM.Pages.ApplyMissing Model = ViewModel.The<VM.Pages.ApplyMissing>();
        public WordCardsReel crlKnew = new WordCardsReel();
        public PrimaryButton ApplyKnew = new PrimaryButton();
        public WordCardsReel crlUnKnown = new WordCardsReel();
        public PrimaryButton ApplyLearn = new PrimaryButton();

        protected override async Task InitializeFromMarkup()
        {
            await base.InitializeFromMarkup();

            NavBar.Title = "Sync your data";

            var knewTitle = new Regular { Text = "Already knew…" }.Bind("TextColor", () => SolveRioColors.BrandGreen);
            crlKnew.Id = "crlKnew";
            crlKnew.Set(_ => _.Style.Margin.Top(15))
                    .Set(_ => _.Style.Margin.Bottom(15));
            ApplyKnew.Id = "ApplyKnew";
            ApplyKnew.Text = "Confirm known";
            // ApplyAlreadyKnew does nothing unless the user confirms the dialog.
            ApplyKnew.On(_ => _.Tapped, ApplyAlreadyKnew);

            var learnTitle = new Regular { Text = "Should Learn…" }.Bind("TextColor", () => SolveRioColors.Red)
                    .Set(_ => _.Style.Margin.Bottom(15));
            crlUnKnown.Id = "crlUnKnown";
            crlUnKnown.Set(_ => _.Style.Margin.Top(15))
                    .Set(_ => _.Style.Margin.Bottom(15));
            ApplyLearn.Id = "ApplyLearn";
            ApplyLearn.Text = "Confirm to learn";
            ApplyLearn.On(_ => _.Tapped, ApplyToLearn);

            var knewSpacer = new Spacer();
            await knewSpacer.AddRange(new View[] { knewTitle, crlKnew, ApplyKnew });

            var learnSpacer = new Spacer();
            await learnSpacer.AddRange(new View[] { learnTitle, crlUnKnown, ApplyLearn });

            // The known section is added first, so it sits above the learn section.
            await Body.AddRange(new View[] { knewSpacer, learnSpacer });
        }

        public override async Task OnInitialized()
        {
            await base.OnInitialized();

            // The known reel goes through Refresh, but the unknown reel is filled directly below,
            // without the clean-up, button visibility or empty check that Refresh applies.
            await RefreshKnown();

            await crlUnKnown.UpdateDataSource(Model.Data.Value.Unknown.Learnings());
            crlUnKnown.Title = $"Discovered {Model.Data.Value.Unknown.Count} more words to learn.";
            // Any change to a carousel's data reruns its refresh, which keeps the title, the
            // button visibility and the empty check in step.
            crlKnew.Carousel.DataChanged.Handle(RefreshKnown);
            crlUnKnown.Carousel.DataChanged.Handle(RefreshUnknown);

            await WhenShownOrPageRevisited(async () => // Pop ups needs refresh...
            {
                // Overlays anywhere under the root are sent back before both lists refresh.
                await Root.AllChildren<Overlay>().Do(async x => await x.SendToBack());
                await RefreshKnown();
                await RefreshUnknown();
            });
        }
        async Task RefreshKnown()
        {
            await Refresh(crlKnew, ApplyKnew, () => Model.Data.Value.Known);

            // The count title is only set while words remain; when none remain, Refresh has
            // already set it to "Up to date".
            if (Model.Data.Value.Known.Any())
            {
                crlKnew.Title = $"Marked {Model.Data.Value.Known.Count} more words as known.";
            }
        }        
        async Task RefreshUnknown()
        {
            await Refresh(crlUnKnown, ApplyLearn, () => Model.Data.Value.Unknown);
            if (Model.Data.Value.Unknown.Any())
            {
                crlUnKnown.Title = $"Discovered {Model.Data.Value.Unknown.Count} more words to learn before";
            }
        }

        /// <summary>
        /// Both refresh methods share this body. wordsSelector runs after CleanUp, so it reads the
        /// list in its cleaned state. With three words left, the reel gets three learnings and the
        /// button stays visible; with none, the button hides and the title reads "Up to date".
        /// </summary>
        async Task Refresh(WordCardsReel reel, SolveRioButton apply, Func<List<Word>> wordsSelector)
        {
            Model.Data.Value.CleanUp();
            var words = wordsSelector();
            await reel.UpdateDataSource(words.Learnings());
            apply.Visible = words.Any();
            if (words.None())
            {
                reel.Title = "Up to date";
            }
            // The check covers the whole data and not just this list, so the page only goes home
            // once the data as a whole is empty. The toast is not awaited, so navigation does not
            // wait for it.
            if (Model.Data.Value.IsEmpty())
            {
                Zebble.Dialogs.Current.Toast("Sync completed").RunInParallel();
                await VM.StartUp.GoHome();
            }
        }

        async Task ApplyAlreadyKnew()
        {
            // The count shown in the prompt is read before CleanUp runs.
            if (!await Zebble.Dialogs.Current.Confirm(
                "Are you sure?",
                $"Mark these {Model.Data.Value.Known.Count} words as Known?" +
                "\n\n" + $"Warning: This cannot be undone."))
            {
                return;
            }

            Model.Data.Value.CleanUp();

            foreach (var properNoun in Model.Data.Value.Known)
            {
                // A word goes into recent progress only when AddToKnew returns true for it.
                if (UserSession.Knowledge.AddToKnew(properNoun))
                {
                    Recently.Progress.Add(properNoun);
                }
            }

            // Saving comes before the refresh because the refresh can navigate away from the page.
            await UserFileStore.Save(true);
            await RefreshKnown();
        }

        async Task ApplyToLearn()
        {
            if (!await Zebble.Dialogs.Current.Confirm(
                "Are you sure?",
                $"Mark these {Model.Data.Value.Unknown.Count} words as To Learn?" +
                "\n\n" + $"Warning: This cannot be undone."))
            {
                return;
            }

            Model.Data.Value.CleanUp();

            foreach (var properNoun in Model.Data.Value.Unknown)
            {
                // A word goes into recent progress only when AddToLearn returns true for it.
                if (UserSession.Knowledge.AddToLearn(properNoun))
                {
                    Recently.Progress.Add(properNoun);
                }
            }

            await UserFileStore.Save(true);
            await RefreshUnknown();
        }
    }
}
