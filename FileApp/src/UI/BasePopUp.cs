/*
 * Builds the shared pop-up chrome from markup. BaseMatchedPopUp stacks a PopUpHeader above a
 * Content stack inside a MatchedSpacer that it adds to Body, and routes the header's close tap to
 * the inherited TapClose. PopUpHeader draws an optional icon, the translated title, a BeforeClose
 * slot and a close icon. Setting Title or HeaderIcon on the pop-up pushes the value into the
 * header's bindables, which drive both the displayed text and icon and their visibility.
 */
using System;
using Zebble;
using Zebble.Device;
using Zebble.Services;
using Zebble.Mvvm;
using Olive;
using System.Threading.Tasks;

namespace UI
{
	[EscapeGCop("Auto-generated")]
	[Zebble.Services.Css.SourceCode("Templates/BasePopUp.zbl")]
	internal abstract class BaseMatchedPopUp : BasePopUp
	{
		protected override async Task InitializeFromMarkup()
		{
			await base.InitializeFromMarkup();
			this.Bind("BackgroundColor", () => Domain.SolveRioColors.Frame7);

			var __matchedSpacer1 = new MatchedSpacer();
			Header.Id = "Header";
			// The header only raises CloseTapped, so the pop-up decides what closing means by
			// subscribing TapClose here.
			Header.On(x => x.CloseTapped, TapClose);
			Content.Id = "Content";
			// Auto height lets the content stack grow with whatever children are added to it.
			Content.Set(x => x.Style.Height = Length.Auto);
			await __matchedSpacer1.AddRange(new View[] { Header, Content });
			await Body.Add(__matchedSpacer1, retainParent: false);
		}

		/// <summary>
		/// Write-only on purpose of forwarding; an empty value hides the whole header through
		/// HideHeader.
		/// </summary>
		public string Title { set { Header.Title.Set(value); } }

		public string HeaderIcon { set { Header.HeaderIcon.Set(value); } }

		public PopUpHeader Header = new PopUpHeader();
		public Stack Content = new Stack();
	}

	[EscapeGCop("Auto-generated")]
	[Zebble.Services.Css.SourceCode("Templates/BasePopUp.zbl")]
	internal class PopUpHeader : Stack
	{
		protected override async Task InitializeFromMarkup()
		{
			await base.InitializeFromMarkup();
			// When Title is empty the entire header row is ignored, including the close icon, so a
			// title-less pop-up has no X.
			this.Bind("Ignored", () => HideHeader);
			var __row1 = new Row().Set(x => x.Style.Margin.Bottom(15));
			var __fittedRow1 = new FittedRow().Bind("Ignored", () => HideIcon);
			var __icon1 = new Icon { Sm = true }.Bind("Of", () => HeaderIcon);
			var __hGap1 = new HGap { Xs = true };
			var __bold1 = new Bold(null) { Translate = true, Xl = true }.Bind("Text", () => Title);
			BeforeClose.Id = "BeforeClose";
			var __hGap2 = new HGap { Xs = true };
			// Tapping the X raises CloseTapped rather than closing anything itself.
			var __xIcon1 = new XIcon().On(x => x.Tapped, CloseTapped.Raise);
			await __fittedRow1.AddRange(new View[] { __icon1, __hGap1 });
			await __row1.AddRange(new View[] { __fittedRow1, __bold1, BeforeClose, __hGap2, __xIcon1 });
			await this.Add(__row1, retainParent: false);
		}

		Bindable<bool> HideHeader => Title.Get(x => x.IsEmpty());
		Bindable<bool> HideIcon => HeaderIcon.Get(x => x.IsEmpty());
		/// <summary>
		/// Public slot for views placed between the title and the close icon.
		/// </summary>
		public FittedRow BeforeClose = new FittedRow();
		public readonly Bindable<string> Title = new Bindable<string>();
		public readonly Bindable<string> HeaderIcon = new Bindable<string>();
		public readonly AsyncEvent CloseTapped = new AsyncEvent();
	}
}
