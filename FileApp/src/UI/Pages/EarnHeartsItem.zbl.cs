/*
 * Defines one framed row for the hearts page. InitializeFromMarkup reads the four string
 * properties once and copies them into an icon, a large bold header, a small description, and a
 * heart badge with the count. Because the values are copied at that point rather than bound, the
 * parent must set them before the item is initialised.
 */
namespace UI.Pages;

using System.Threading.Tasks;
using Zebble;

partial class EarnHearts
{
	[Olive.EscapeGCop("Auto-generated"), global::Zebble.Services.Css.SourceCode("Views/Pro/EarnHearts.zbl")]
	public partial class HeartsItem : ContentFrame
	{
		#pragma warning disable
		/// <summary>
		/// Icon is the icon name shown at the left of the row. HeaderText, Description and Count
		/// supply the text for the other three parts.
		/// </summary>
		public string Icon { get; set; }
		public string HeaderText { get; set; }
		public string Description { get; set; }
		public string Count { get; set; }
		protected override async Task InitializeFromMarkup()
		{
			await base.InitializeFromMarkup();
			// The frame's own background is bound to the palette's frame colour, which matches the
			// Pro frame on the hearts page.
			this.Bind(x => x.BackgroundColor, () => Domain.SolveRioColors.Frame);
			var __row1 = new Row();
			var __icon1 = new Icon { Sm = true }.Set(x => x.Of = Icon);
			var __hGap1 = new HGap();
			var __stack1 = new Zebble.Stack();
			var __bold1 = new Bold { Translate = true }.Set(x => x.Text = HeaderText).Set(x => x.Lg = true);
			var __regular1 = new Regular { Translate = true }.Set(x => x.Text = Description).Set(x => x.Xs = true);
			var __fittedRow1 = new FittedRow();
			var __icon2 = new Icon { Sm = true }.Set(x => x.Of = "heart");
			var __hGap2 = new HGap { Xxs = true };
			var __fittedMiddle1 = new FittedMiddle();
			// Every item gives its count text the same fixed width of 20, whatever the count
			// string is.
			var __regular2 = new Regular { Sm = true }.Set(x => x.Text = Count).Set(x => x.Style.Width = 20);
			await __fittedMiddle1.Add(__regular2);
			await __stack1.AddRange(__bold1, __regular1);
			await __fittedRow1.AddRange(__icon2, __hGap2, __fittedMiddle1);
			// The row is laid out left to right as icon, gap, the header and description stack,
			// and then the heart-count badge.
			await __row1.AddRange(__icon1, __hGap1, __stack1, __fittedRow1);
			await Add(__row1);
		}
		#pragma warning restore
	}
}
