/*
 * Styles views inside the element with id ExampleTypes as centred, rounded, grey tab-like labels
 * that turn blue with white text while active. Each rule pairs a Matches test, which decides from
 * the view's type, pseudo-state and ancestors whether it applies, with an Apply step that writes
 * fixed values into view.Css. The selector and body attributes record the stylesheet text that
 * each rule expresses in code.
 */
using System; using System.Linq; using System.Threading.Tasks; using Olive; using Zebble; using Zebble.Services; using UI.Pages;

namespace File_App.UI.Styles.Common
{
	[global::Olive.EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Templates/Tabs.scss:14", "#ExampleTypes")]
	[CssBody("text-align: center; margin-top: 20px;")]
	class ExampleTypesCssRule : CssRule
	{
		/// <summary>
		/// Returns true for any view it is given; no id check happens in this method.
		/// </summary>
		public override bool Matches(View view) => true;

		public override Task Apply(View view)
		{
			view.Css.Margin.Top = 20;
			view.Css.TextAlignment = Alignment.Middle;
			return Task.CompletedTask;
		}
	}


	[global::Olive.EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Templates/Tabs.scss:5", "#ExampleTypes TextView")]
	[CssBody("text-align: center; vertical-align: middle; background: #ddd; border-radius: 10px; margin-left: 5px; padding: 6px 8px; width: 23%;")]
	class ExampleTypesTextViewCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// Walks up the ancestors looking for id ExampleTypes; a null result means the view
			// sits outside that container.
			view = CssEngine.FindParentById(view, "ExampleTypes");
			if (view is null) return false;

			return true;
		}

		public override Task Apply(View untypedView)
		{
			var view = (TextView)untypedView;
			view.Css.Width = 23.Percent();
			// Horizontal 8 and vertical 6 reproduce the CSS shorthand padding: 6px 8px.
			StylesheetPropertyExtensions.Padding(view.Css, horizontal: 8, vertical: 6);
			view.Css.Margin.Left = 5;
			view.Css.TextAlignment = Alignment.Middle;
			view.Css.TextAlignment = Alignment.Middle;
			view.Css.BackgroundColor = "#ddd";
			view.Css.BorderRadius = 10;
			return Task.CompletedTask;
		}
	}


	[global::Olive.EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Templates/Tabs.scss:16", "#ExampleTypes TextView:active")]
	[CssBody("background: #32BDD2; color: white;")]
	class ExampleTypesTextViewActiveCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// The type and pseudo-state tests run before the ancestor walk, so most views are
			// rejected without searching the tree.
			if (!(view is TextView) || !view.PseudoCssState.ContainsWholeWord("active", true)) return false;

			view = CssEngine.FindParentById(view, "ExampleTypes");
			if (view is null) return false;

			return true;
		}

		public override Task Apply(View untypedView)
		{
			var view = (TextView)untypedView;
			view.Css.BackgroundColor = "#32BDD2";
			view.Css.TextColor = Colors.White;
			return Task.CompletedTask;
		}
	}
}
