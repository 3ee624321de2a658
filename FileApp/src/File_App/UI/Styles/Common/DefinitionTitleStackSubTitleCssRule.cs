/*
 * Styles the subtitle inside a title stack on a Definition page: a fixed 16px height, the medium
 * Poppins font at 13px, 0.8 opacity and a text colour.
 */
using System.Threading.Tasks;
using UI.Pages;
using UI.Shared;
using Olive;
using Zebble;
using Zebble.Services;

namespace File_App.UI.Styles.Common
{
	[EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Templates/Basics.scss:80", @"Definition .title-stack #SubTitle")]
	[CssBody(@"height: 16px; font-family: ""Poppins-Medium.otf#Poppins""; font-size: 13px; opacity: 0.8; color: #3A1251;")]
	internal class DefinitionTitleStackSubTitleCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// The title-stack class is found first and the Definition is searched from there, so
			// the stack must sit inside the Definition. The SubTitle id is not tested.
			var parent = CssEngine.FindParentByCssClass(view, @"title-stack");
			if (parent is null) return false;
			parent = CssEngine.FindParentByType<global::UI.Pages.Definition>(parent);
			if (parent is null) return false;
			return true;
		}

		public override Task Apply(View view)
		{
			view.Css.Height = (Length.LengthRequest)((float)16);
			// The font name keeps the file#family form used in the CssBody.
			view.Css.Font.Name = @"Poppins-Medium.otf#Poppins";
			view.Css.Font.Size = (float)13;
			// An opacity of 0.8 applies to the whole view, not just to its text colour.
			view.Css.Opacity = (float)0.8;
			view.Css.TextColor = Color.Parse("#3A1251");
			return Task.CompletedTask;
		}
	}
}
