/*
 * Renders the Word Lists section: a home-page title with a short description, followed by a
 * WordListsItemPreview. Both are added to this stack in that order.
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
	[CacheView, EscapeGCop("Auto-generated"), SourceCode("Views/Home/WordListsComponent.zbl")]
	partial class WordListsComponent : Stack, Zebble.ITemplate<VM.Pages.WordListsComponent>
	{
		public VM.Pages.WordListsComponent Model = Zebble.Mvvm.ViewModel.The<VM.Pages.WordListsComponent>();
		protected override async Task InitializeFromMarkup()
		{
			await base.InitializeFromMarkup();
			var homePageTitle1 =  new HomePageTitle { Text = "Word Lists", Desc = "Focus on specific topics you need to master today." };
			var itemPreview = new WordListsItemPreview();
			await AddRange(homePageTitle1,itemPreview);
		}
	}
}
