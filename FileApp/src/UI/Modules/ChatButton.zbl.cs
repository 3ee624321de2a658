/*
 * A fixed-width row with a chat icon and a "Question?" label. Its tap action opens the question
 * chat page for the bound Word, with a prompt that includes that word.
 */
using System;
using System.Threading.Tasks;

namespace UI.Modules
{
	
	[Olive.EscapeGCopAttribute("Auto-generated"), Zebble.Services.Css.SourceCodeAttribute("Views/Chat/Components/ChatButton.zbl")]
	class ChatButton : Zebble.Row
	{
		
		protected async override global::System.Threading.Tasks.Task InitializeFromMarkup()
		{
			await base.InitializeFromMarkup();
			ClipChildren = false;
			await Add(new Zebble.ImageView
			{
				CssClass = "chat-icon"
			}.Set(x => x.Style.Height = 30).Set(x => x.Style.Width = 30));
			await Add(new Zebble.TextView
			{
				Text = "Question?",
				CssClass = "chat-text"
			});
		}
		
		public Domain.Word Word { get; set; }
		public async override global::System.Threading.Tasks.Task OnInitializing()
		{
			await base.OnInitializing();
			// Width is fixed at 100 while the height follows the icon and label.
			Width.Set(100); Height.Set(Zebble.Length.AutoStrategy.Content);
		}

		public Task ChatButtonTapped() => VM.Pages.QuestionChatPage.Launch(Word, $"Got a question about {Word}?");
	}
}
