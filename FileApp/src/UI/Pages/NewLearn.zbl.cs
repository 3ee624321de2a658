/*
 * Defines the step views that the learn page shows one at a time, as nested classes that each
 * resolve the shared view model through ViewModel.The. Each step builds its content in
 * InitializeFromMarkup, mostly by binding controls to view model properties. TheIntro shows the
 * word's video, audio and translate buttons, definition, example and translation. TheTips shows a
 * carousel of tips, TheSynonyms switches the shown comparison, TheExamples shows quote and video
 * slides, and TheCollocations shows a collocation. WellDone and OnboardingWellDone close the
 * sequence, and many controls bind their menus or interactivity to Model.FromOnboarding.
 */
namespace UI.Pages
{
    // WARNING: This file is auto-generated. Any manual edits to this file may be lost and are DANGEROUS.
    //          It is also NOT similar to ZAML files in syntax.
    using System;
    using System.Linq;
    using System.Threading.Tasks;
    using Zebble;
    using Domain;
    using Olive;
    using SolveRio;
    using UI.Modules;
    using VM.Pages;

    [Zebble.CacheView]
    [Zebble.Services.Css.SourceCode("Views/Learn/NewLearn.zbl")]
    [Olive.EscapeGCop("Auto-generated")]
    partial class NewLearn : BasePage, Zebble.ITemplate<VM.Pages.NewLearn>
    {
        /// <summary>
        /// The first step of every sequence. The page constructs it after AutoPlay, so the
        /// constructor sees the current PlayedAutomatically value.
        /// </summary>
        [Olive.EscapeGCop("Auto-generated")]
        [Zebble.Services.Css.SourceCode("Views/Learn/NewLearn.zbl")]
        public class TheIntro : Zebble.Stack
        {
            /// <summary>
            /// This property resolves the view model again on every access; it is not a cached
            /// field.
            /// </summary>
            public static VM.Pages.NewLearn Model => Zebble.Mvvm.ViewModel.The<VM.Pages.NewLearn>();
            public DynamicPlayPauseIcon PlayButton = new DynamicPlayPauseIcon();
            public TranslateIcon TranslateButton = new TranslateIcon();

            public TheIntro()
            {
                // The play button is given the current sense. Playback starts here only when the
                // page has flagged auto-play, by calling Play(500).
                PlayButton.Content = Model.Sense.Value;
                if (!Model.PlayedAutomatically) return;
                PlayButton.Play(500);
            }

            protected override async Task InitializeFromMarkup()
            {
                await base.InitializeFromMarkup();

                this.AutoFlash = false;
                // The content is a warning for the word, then a canvas whose height is 0.8 of the
                // root width (375 gives 300). The canvas holds a video background whose menu shows
                // only outside onboarding. A content frame, pulled up 20 under the video, holds
                // the rest.
                await this.AddRange(new View[]
                {
                    new OffensiveWarning().Bind("Word", () => Model.Word),
                    new Zebble.Canvas
                    {
                        new VideoWordBackground { Sense = Model.Sense, CompactMenu = true }.Bind("ShowMenu", () => Model.FromOnboarding, x => !x)
                    }.Set(x => x.Style.Height(Zebble.View.Root.ActualWidth * 0.8f)),
                    new HSpacer
                    {
                        new ContentFrame
                        {
                            // This row shows the word type, the play button and the translate
                            // button. The translate button translates automatically only while
                            // Model.FromOnboarding is true.
                            new Row
                            {
                                // Below the row come the definition and its translation box, then
                                // the example. The example's SmartText is disabled during
                                // onboarding. Next is the example's translation box, the tappable
                                // translation, and the sense note.
                                new Light { TextAlignment = Alignment.Middle }.Bind("Text", () => Model.Type)
                                .Bind("TextColor", () => SolveRioColors.Turquoise).Set(x => x.Style.Margin.Top(7.5f)),
                                PlayButton.Id("PlayButton").Set(x => x.Style.Width(28.8f)).Set(x => x.Style.Height(28.8f)).Set(x => x.Style.Margin.Right(7.5f)),
                                TranslateButton.Id("TranslateButton")
                                    .Bind("Source", () => Model.Word)
                                    .Bind("AutoTranslate", () => Model.FromOnboarding)
                                    .Set(x => x.Style.Margin(right: 0))
                                    .Set(x => x.Style.Width(28.8f))
                                    .Set(x => x.Style.Height(28.8f))
                            }.Set(x => x.Style.Margin.Bottom(15)),
                            new Subtitle { TextAlignment = Alignment.Centered }.Set(x => x.Style.Margin.Bottom(15)).Bind("Text", () => Model.Definition),
                            new TranslateBox { TextAlignment = Alignment.Centered }.Set(x => x.Style.Margin.Bottom(15))
                            .Bind("OriginalText", () => Model.Definition),
                            new SmartText { Italic = true, JustReviewOnTapped = true, TextAlignment = Alignment.Centered }.Set(x => x.Style.Margin.Bottom(12))
                            .Bind("Enabled", () => Model.FromOnboarding, x => !x)
                            .Bind("Word", () => Model.Word)
                            .Bind("SourceText", () => Model.Example),
                            new TranslateBox { TextAlignment = Alignment.Centered }.Set(x => x.Style.Margin.Bottom(15)).Bind("OriginalText", () => Model.Example),
                            new Bold(null) { TextAlignment = Alignment.Centered, Xl = true, Wrap = true }.Set(x => x.Style.Margin.Bottom(12))
                            .Bind("Text", () => Model.Translation)
                            .Bind("TextColor", () => SolveRioColors.Text4)
                            .On(x => x.Tapped, TapTranslation),

                            new SenseNoteView { Sense = Model.Sense }
                        }
                    }.Set(x => x.Style.Margin.Top = -20)
                });
            }

            /// <summary>
            /// If playback is already running at render time, the icon is set to the pause state.
            /// </summary>
            public override async Task OnPreRender()
            {
                await base.OnPreRender();

                if (PlayButton.Playing) PlayButton.Of("pause-circle");
            }

            async Task TapTranslation()
            {
                // The editor opens only when no translation is stored for the word yet. Afterwards
                // Model.Translation is refreshed so the bound label updates, and the tap is
                // recorded under the page's two analytics scopes.
                if (SenseTranslation.Get(Model.Word).HasValue()) return;
                await VM.Pages.TranslationEditPopUp.Launch(Model.Sense);
                Model.Translation.Refresh();
                Analytics.Record(NavigationScope, "translate");
                Analytics.Record(OnboardingScope, "translate");
            }

            /// <summary>
            /// Re-evaluates Model.Note so views bound to it update.
            /// </summary>
            public void RefreshNote() => Model.Note.Refresh();
        }

        /// <summary>
        /// Shown as the second step only when Model.Tips is not empty.
        /// </summary>
        [Olive.EscapeGCop("Auto-generated")]
        [Zebble.Services.Css.SourceCode("Views/Learn/NewLearn.zbl")]
        public class TheTips : Zebble.Stack
        {
            public static VM.Pages.NewLearn Model => Zebble.Mvvm.ViewModel.The<VM.Pages.NewLearn>();
            public TipsCarousel TipsView = new TipsCarousel();

            protected override async Task InitializeFromMarkup()
            {
                await base.InitializeFromMarkup();

                // Child clipping is turned off so carousel slides can draw outside this view's
                // bounds.
                this.ClipChildren = false;
                // Empty canvases on both sides of the bulb icon and title centre the heading.
                // Below it, the carousel is bound to Model.Tips with a 7.5 gap between slides and
                // a width coefficient of 6.
                await this.AddRange(new View[]
                {
                    new Row {
                        new Canvas(),
                        new SolveRioImage { Path = "Images/Icons/bulb.png", Sm = true },
                        new Title { Text="Pro Tips", Translate=true, TextAlignment = Alignment.Centered }.Bind("TextColor", () => SolveRioColors.Turquoise)
                        .Set(x => x.Style.Width = Length.Auto).Set(x => x.Style.Margin.Top=4).Set(x => x.Style.Margin.Left=5),
                        new Canvas(),
                    },
                    TipsView.Id("TipsView").Set(x => x.SlideGap = 7.5f).Set(x => x.SlideWidthCoefficient = 6)
                        .Bind("Source", () => Model.Tips)
                });
            }
        }

        /// <summary>
        /// Shows one synonym comparison at a time. Everything below the buttons is bound to
        /// Model.CompareWith, and tapping a synonym button changes that value.
        /// </summary>
        [Olive.EscapeGCop("Auto-generated")]
        [Zebble.Services.Css.SourceCode("Views/Learn/NewLearn.zbl")]
        public class TheSynonyms : HSpacer
        {
            public static VM.Pages.NewLearn Model => Zebble.Mvvm.ViewModel.The<VM.Pages.NewLearn>();
            public CenteredFlowLayout Items = new CenteredFlowLayout();

            protected override async Task InitializeFromMarkup()
            {
                await base.InitializeFromMarkup();

                // The null-conditional selectors leave the text and background empty while
                // CompareWith is null. The background's height is 0.65 of this view's width, so
                // 400 gives 260.
                await this.Add(new ContentFrame
                {
                    new CardTitle { Text = "Compare with", Translate = true }.Set(x => x.Style.Margin.Bottom(15)),
                    Items.Id("Items").Set(x => x.Style.Margin.Bottom(15)),
                    new SmartText { JustReviewOnTapped = true }.Bind("Word", () => Model.Word)
                        .Bind("Enabled", () => Model.FromOnboarding, x => !x)
                        .Bind("OtherWord", () => Model.CompareWith, x => x?.Other)
                        .Bind("SourceText", () => Model.CompareWith, x => x?.Analysis).Set(x => x.Style.Margin.Bottom(15))
                        .Set(x => x.Style.Font.Size = 15),
                    new WordBackground().Bind("Word", () => Model.CompareWith, x => x?.Other)
                        .Set(x => x.Style.Height = new Length.BindingLengthRequest(Width, a => a * 0.65f))
                });
            }

            public override async Task OnPreRender()
            {
                await base.OnPreRender();

                // Rebuilds the buttons on each pre-render: the old ones are cleared, then one is
                // added per synonym.
                await Items.ClearChildren();
                // Each handler captures its own button and comparison item, so a tap selects
                // exactly that synonym.
                foreach (var item in Model.Synonyms.Value)
                {
                    var button = new SecondaryButton().Text(item.Other.ToString()).TextColor(SolveRioColors.Text).NoAutoFlash()
                        .Height(30).Width(Length.Auto).Margin(3).Padding(right: 10);
                    button.Tapped.Handle(() => Switch(button, item));

                    await Items.Add(button);
                }

                // The first button is only coloured as selected; Model.CompareWith is not changed
                // here. With an empty Synonyms list, First() throws.
                Highlight(Items.Descendents<SecondaryButton>().First());
            }

            /// <summary>
            /// Clears the highlight on every other button, stores the chosen comparison, then
            /// highlights the tapped button.
            /// </summary>
            void Switch(SecondaryButton button, WordContent.Comparison comparison)
            {
                Items.AllChildren<SecondaryButton>().Except(button).Do(x => Highlight(x, set: false));
                Model.CompareWith.Set(comparison);
                Highlight(button);
            }

            /// <summary>
            /// Selected buttons use brand green with white text; unselected ones use Shade1 with
            /// the normal text colour.
            /// </summary>
            static void Highlight(SecondaryButton button, bool set = true)
            {
                if (set) button.BackgroundColor(SolveRioColors.BrandGreen).TextColor(SolveRioColors.White);
                else button.BackgroundColor(SolveRioColors.Shade1).TextColor(SolveRioColors.Text);
            }
        }

        /// <summary>
        /// Shows the examples as a carousel with bullets, a 15 gap between slides and a width
        /// coefficient of 4, bound to Model.UseCases. The page stops its videos when Back is tapped
        /// on this step.
        /// </summary>
        [Olive.EscapeGCop("Auto-generated")]
        [Zebble.Services.Css.SourceCode("Views/Learn/NewLearn.zbl")]
        public class TheExamples : Zebble.Stack
        {
            public static VM.Pages.NewLearn Model => Zebble.Mvvm.ViewModel.The<VM.Pages.NewLearn>();

            protected override async Task InitializeFromMarkup()
            {
                await base.InitializeFromMarkup();

                await this.AddRange(new View[]
                {
                    new Row {
                        new Canvas(),
                        new SolveRioImage { Path = "Images/Icons/bulb.png", Sm = true },
                        new Title { Translate=true, TextAlignment = Alignment.Centered }.Bind("Text", () => Model.ExampleTitle)
                            .Bind("TextColor", () => SolveRioColors.Turquoise)
                            .Set(x => x.Style.Width = Length.Auto).Set(x => x.Style.Margin.Top=4).Set(x => x.Style.Margin.Left=5),
                        new Canvas(),
                    },
                    new FittedCarousel<Example, ExampleSlide>
                        {
                            SlideGap = 15,
                            SlideWidthCoefficient = 4,
                            ShowBullets=true
                        }.Bind("DataSource", () => Model.UseCases)
                });
            }

            /// <summary>
            /// Inside TheExamples, the name ExampleSlide resolves to this nested class, not the
            /// outer one. The carousel above therefore builds slides that load their content from
            /// Item.
            /// </summary>
            [Olive.EscapeGCop("Auto-generated")]
            [Zebble.Services.Css.SourceCode("Views/Learn/NewLearn.zbl")]
            public class ExampleSlide : Zebble.Plugin.RecyclerCarouselSlide<Example>
            {
                public static VM.Pages.NewLearn Model => Zebble.Mvvm.ViewModel.The<VM.Pages.NewLearn>();
                public  Stack ExampleContainer = new Stack();

                protected override async Task InitializeFromMarkup()
                {
                    await base.InitializeFromMarkup();

                    await Add(ExampleContainer.Id("ExampleContainer").Set(x => x.Style.Margin.Bottom(15)));
                }

                public override async Task OnInitializing()
                {
                    await base.OnInitializing();

                    // The slide reloads whenever the carousel assigns it a new item. Dispose
                    // removes the handler, so a disposed slide stops reacting to item changes.
                    Item.Changed += LoadViewVoid;
                    await LoadView();
                }

                public override void Dispose()
                {
                    Item.Changed -= LoadViewVoid;
                    base.Dispose();
                }

                /// <summary>
                /// Adapts the async loader to the parameterless event; the returned task is not
                /// awaited.
                /// </summary>
                void LoadViewVoid() => LoadView().ConfigureAwait(false);

                async Task LoadView()
                {
                    await ExampleContainer.ClearChildren();

                    // Each item is wrapped with the word in a card view model. A Quote titled
                    // "Words of Wisdom" gets WordsOfWisdom, any other Quote gets QuoteView, a
                    // Youtube item gets YoutubeView, and any other Example type throws
                    // NotImplementedException. Chat is allowed only outside onboarding.
                    var cardModel = new WordCardViewModel(Model.Word, Item.Value);
                    IDefinitionChild view;
                    if (Item.Value is Quote quote)
                    {
                        if (quote.Title == "Words of Wisdom") view = new WordsOfWisdom { ShownInLearning = true, CanChat = !Model.FromOnboarding };
                        else view = new QuoteView { ShownInLearning = true, CanChat = !Model.FromOnboarding };
                    }
                    else if (Item.Value is Youtube) view = new YoutubeView { ShownInLearning = true, CanChat = !Model.FromOnboarding };
                    else throw new NotImplementedException();

                    // The card model is assigned before the view is added to the container.
                    view.Model.Set(cardModel);

                    await ExampleContainer.Add(view as View);
                }
            }
        }

        /// <summary>
        /// A slide that only adds the margined container and has no loading logic of its own.
        /// </summary>
        [Olive.EscapeGCop("Auto-generated")]
        [Zebble.Services.Css.SourceCode("Views/Learn/NewLearn.zbl")]
        public class ExampleSlide : Zebble.Plugin.RecyclerCarouselSlide<Example>
        {
            public Stack ExampleContainer = new Stack();
            protected override async Task InitializeFromMarkup()
            {
                await base.InitializeFromMarkup();
                await Add(ExampleContainer.Id("ExampleContainer").Set(x => x.Style.Margin.Bottom(15)));
            }
        }

        /// <summary>
        /// Added to the sequence only when Model.Collocations is not null and the page is not in
        /// onboarding. Its SmartText shows the collocation's example at font size 17 with a line
        /// height of 30.
        /// </summary>
        [Olive.EscapeGCop("Auto-generated")]
        [Zebble.Services.Css.SourceCode("Views/Learn/NewLearn.zbl")]
        public class TheCollocations : Zebble.Stack
        {
            public static VM.Pages.NewLearn Model => Zebble.Mvvm.ViewModel.The<VM.Pages.NewLearn>();

            protected override async Task InitializeFromMarkup()
            {
                await base.InitializeFromMarkup();

                await this.AddRange(new View[]
                {
                    new Zebble.Canvas
                    {
                        new VideoWordBackground { Sense = Model.Sense, CompactMenu = true }
                    }.Set(x => x.Style.Height(Zebble.View.Root.ActualWidth * 0.8f)),
                    new HSpacer
                    {
                        new ContentFrame
                        {
                            new CardTitle { Text = "Often appears as", Translate = true }.Set(x => x.Style.Margin.Bottom(15)),
                            new ContentFrame
                            {
                                new SmartText {  JustReviewOnTapped=true, LineHeight=30 }.Bind("Enabled", () => Model.FromOnboarding, x => !x)
                                .Bind("Word", () => Model.Word)
                                .Bind("SourceText", () => Model.Collocations, x => x?.Example).Set(x => x.Style.Font.Size = 17)
                            }.Bind("BackgroundColor", () => SolveRioColors.Shade2)
                        }
                    }.Set(x => x.Style.Margin.Top = -20)
                });
            }
        }

        /// <summary>
        /// The closing step outside onboarding. It has its own Learn More and Next Word buttons,
        /// which is why the page hides its button row on reaching it. Next Word calls
        /// Model.Finished directly.
        /// </summary>
        [Olive.EscapeGCop("Auto-generated")]
        [Zebble.Services.Css.SourceCode("Views/Learn/NewLearn.zbl")]
        public class WellDone : Zebble.Stack
        {
            public static VM.Pages.NewLearn Model => Zebble.Mvvm.ViewModel.The<VM.Pages.NewLearn>();

            protected override async Task InitializeFromMarkup()
            {
                await base.InitializeFromMarkup();

                await this.Add(new HSpacer
                {
                    new ContentFrame
                    {
                        new BigTitle { Text = "Well Done!", Translate = true }
                        .Bind("TextColor", () => SolveRioColors.BrandGreen).Set(x => x.Style.Margin.Top(15)),
                        new WellDoneLottie()
                    }.Set(x => x.Style.Margin.Bottom(30)),
                    new Subtitle { Translate = true, TextAlignment = Alignment.Centered, Xxl = true }
                        .Bind("Text", () => Model.PrimaryMeaning)
                        .Bind("TextColor", () => SolveRioColors.BrandGreen).Set(x => x.Style.Margin.Bottom(12)),
                    new Subtitle { Translate = true, TextAlignment = Alignment.Centered }
                        .Bind("Text", () => Model.RemainingMeaningsText).Set(x => x.Style.Margin.Bottom(12)),
                    new SecondaryButton { Text = "Learn More", Translate = true }.Set(x => x.Style.Margin.Bottom(12))
                        .On(v => v.Tapped, () => Model.TapMore()),
                    new PrimaryButton { Text = "Next Word", Translate = true }
                        .On(v => v.Tapped, () => Model.Finished())
                }.Set(x => x.Xl = true));

            }
        }

        /// <summary>
        /// The closing step during onboarding. It has no buttons of its own, so the page's Continue
        /// stays visible, and tapping it here moves past the last index and calls Model.Finished.
        /// </summary>
        [Olive.EscapeGCop("Auto-generated")]
        [Zebble.Services.Css.SourceCode("Views/Learn/NewLearn.zbl")]
        public class OnboardingWellDone : Zebble.Stack
        {
            public static VM.Pages.NewLearn Model => Zebble.Mvvm.ViewModel.The<VM.Pages.NewLearn>();

            protected override async Task InitializeFromMarkup()
            {
                await base.InitializeFromMarkup();

                await this.AddRange(new View[] {
                    new WellDoneLottie().Set(x => x.Style.Margin.Bottom(15)),
                    new BigTitle { Text = "Great Job!", Translate = true }.Set(x => x.Style.Margin.Bottom(15)),
                    new Regular { Text = "You've just learnt your first word", Translate = true,  TextAlignment = Alignment.Centered }

                });
            }
        }
    }
}

#pragma warning restore
