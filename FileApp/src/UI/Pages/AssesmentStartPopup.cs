  /*
   * Builds the popup that offers a quick level test. It stacks an icon, a title, an explanation
   * and two buttons inside a spacer, then adds that spacer to the popup's Content. The view makes
   * no decisions itself: button taps and the close action are forwarded to the view model obtained
   * from ViewModel.The.
   */
  namespace UI.Pages
{
    using Zebble;
    using Zebble.Mvvm;
    using System.Threading.Tasks;
	using VM.Pages;
	using Domain;

    [CacheView]
    class AssesmentStartPopup : BaseFittedPopUp, ITemplate<VM.Pages.AssesmentStartPopup>, ITemplate
    {
        public VM.Pages.AssesmentStartPopup Model = ViewModel.The<VM.Pages.AssesmentStartPopup>();

        protected override async Task InitializeFromMarkup()
        {
            await base.InitializeFromMarkup();
            // The background color is bound rather than assigned once.
            this.Bind(x => x.BackgroundColor, () => SolveRioColors.Background2);

            var spacer = new Spacer();
            var center = new Center();
            // The icon is wrapped in a Center so it sits centered above the left-to-right stack of
            // text and buttons.
            await center.Add(new Icon { Path = "Images/Alex/Assesment.png", Xxxxl = true });

            await spacer.AddRange(new View[]
                {
                    center,
                    new BigTitle { Text = "Take a quick test?" }
                        .Bind(x=>x.TextColor, ()=>SolveRioColors.Text2),
                    new VGap{ Sm = true },
                    new Regular { Text = "If you are not sure about your level, you can take a quick test and figure it out.", TextAlignment = Alignment.Middle },
                    new VGap(),
                    new PrimaryButton { Text = "Take the test" }.On(x=>x.Tapped, () => Model.TapYes()),
                    new VGap{ Xs = true },
                    new SecondaryButton { Text = "Not now" }.On(x=>x.Tapped, () => Model.TapNo()),
                });

            // The spacer goes into Content only after all of its children have been added.
            await Content.Add(spacer);
        }

        public override Task TapClose() => Model.TapClose();
    }
}
