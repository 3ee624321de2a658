/*
 * Builds a tappable frame that invokes Model.Tap. It holds a square image bound to Model.Image,
 * then a turquoise rounded banner with a book icon and a "Learn" title, then the translated
 * meaning from Model.Meaning. Children are assembled innermost first, and the whole frame is added
 * to this stack last.
 */
using System;
using System.Threading.Tasks;
using Domain;
using Olive;
using VM.Pages;
using Zebble;
using Zebble.Services.Css;

namespace UI.Pages
{
	[CacheView, EscapeGCop("Auto-generated"), SourceCode("Views/Home/LearnComponent.zbl")]
	partial class LearnComponent : Stack, Zebble.ITemplate<VM.Pages.LearnComponent>
	{
		public VM.Pages.LearnComponent Model = Zebble.Mvvm.ViewModel.The<VM.Pages.LearnComponent>();
		public LazyImage Image = new LazyImage();
		protected override async Task InitializeFromMarkup()
		{
			await base.InitializeFromMarkup();
			var contentFrame1 =  new ContentFrame { Edge = true }.On(x => x.Tapped, Model.Tap).Set(x => x.Style.Margin.Bottom = 10f);
			var center1 =  new Center().Set(x => x.Style.Margin.Bottom = 15f);
			Image.Id = "Image";
			Image.Square = true;
			// Path follows Model.Image, and the width is 95% of the Center that holds the image.
			var image = Image.Bind(x => x.Path, () => Model.Image)
				.Set(x => x.Width = Length.Percent (95));
			var card =  new Stack()
				.Set(x => x.Style.BackgroundColor = SolveRioColors.Turquoise)
				.Set(x => x.Style.BorderRadius = 7.5f)
				.Set(x => x.Style.Padding.SetAll (12));
			var center2 =  new Center();
			var icon = new Icon { Of = "book", Sm = true }
				.Set(x => x.Style.Margin.Right = 7f);
			// The title colour is bound to white, and the width sizes to the text so the icon and
			// title sit together in center2.
			var title = new Bold { Text = "Learn", Translate = true }.Bind(x => x.TextColor, () => SolveRioColors.White)
				.Set(x => x.Width = Zebble.Length.AutoStrategy.Content);
			var translatedWord = new Info { Translate = true }.Bind(x => x.Text, () => Model.Meaning)
				.Set(x => x.Style.Margin.Top = 10f);
			await center2.AddRange(icon, title);
			await center1.Add(Image);
			await card.Add(center2);
			await contentFrame1.AddRange(center1,card, translatedWord);
			await Add(contentFrame1);
		}
	}
}
