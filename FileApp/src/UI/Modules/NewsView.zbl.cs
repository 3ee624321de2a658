/*
 * Builds a vertical news card from one bindable WordCardViewModel: an image, a shortened title,
 * the description with the card's word passed to SmartText, a source line and an options bar.
 * Word, News and Domain are derived from Model, so setting Model's value refreshes every bound
 * child.
 */
using Olive;
using Zebble;
using Zebble.Device;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using UI.Pages;
using Domain;

namespace UI.Modules
{
	[EscapeGCop("Auto-generated")]
	[global::Zebble.Services.Css.SourceCodeAttribute("Views/Definition/NewsView.zbl")]
	class NewsView : global::Zebble.VSpacer, global::UI.Pages.IDefinitionChild
	{
		public int RenderedWordId { get; set; }
		public bool ShownInLearning { get; set; }

		protected override async global::System.Threading.Tasks.Task InitializeFromMarkup()
		{
			await base.InitializeFromMarkup();
			this.Bind("BackgroundColor", () => global::Domain.SolveRioColors.Frame);

			var image = new global::LazyImage
			{
				
			}.Bind("Path", ()=>News, (x)=>x.ImageUrl)
			.Set(x=> x.Style.Margin.Top(15))
			.Set(x=> x.Style.Margin.Bottom(7.5f))
			.Set(x=> x.Style.Height = new global::Zebble.Length.BindingLengthRequest(Width, (a)=> a * (0.5F)))
			;
			var header = new global::Zebble.HSpacer
			{
				
			};
			var subtitle = new global::Subtitle { }.Bind("Text", ()=>News, (x)=>x.Title.Summarize(70))
			;
			var body = new global::Zebble.Spacer
			{
				
			};
			var smartText = new global::SolveRio.SmartText { }.Bind("Word", ()=>Word).Bind("SourceText", ()=>News, (x)=>x.Description)
			;
			var info = new global::Info { Sm = true
			}.Bind("Text", ()=>Domain)
			;
			var optionsBar = new global::UI.Modules.OptionsBar {
				
			}.Bind("Word", ()=>Word).Bind("Example", ()=>News);
			
			await header.Add(subtitle);
			await body.AddRange(new global::Zebble.View[] { smartText, info });
			// The order here sets the top-to-bottom stacking inside the vertical spacer.
			await this.AddRange(new global::Zebble.View[] { image, header, body, optionsBar });
		}

        private Bindable<Word> Word => Model.Get<Word>(x => x.Word);
        /// <summary>
        /// The card is cast with "as", so a card that is not News gives null here.
        /// </summary>
        private Bindable<News> News => Model.Get<News>(x => x.Card as News);
        private Bindable<string> Domain => News.Get<string>(x => "By " + x.Domain);
        /// <summary>
        /// The only source of data for the view.
        /// </summary>
        public Bindable<WordCardViewModel> Model { get; } = new Bindable<WordCardViewModel>();
	}
}
