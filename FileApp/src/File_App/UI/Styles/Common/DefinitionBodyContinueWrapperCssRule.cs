/*
 * Sizes the continue wrapper inside a Definition page's Body to full width, with a height that
 * follows its content.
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
	[CssSelector(@"", @"Definition #Body #ContinueWrapper")]
	[CssBody(@"width: 100%; height: calc(""Content"");")]
	internal class DefinitionBodyContinueWrapperCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// The Body id is looked up first, and the Definition type is then searched from that
			// Body, so both must be ancestors in that nesting order.
			var parent = CssEngine.FindParentById(view, @"Body");
			if (parent is null) return false;
			parent = CssEngine.FindParentByType<global::UI.Pages.Definition>(parent);
			if (parent is null) return false;
			return true;
		}

		public override Task Apply(View view)
		{
			// The Content strategy takes the height from the content instead of a fixed pixel
			// value.
			view.Css.Height = (Length.LengthRequest)Length.AutoStrategy.Content;
			view.Css.Width = (Length.LengthRequest)100.Percent();
			return Task.CompletedTask;
		}
	}
}
