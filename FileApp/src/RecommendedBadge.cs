/*
 * A turquoise "Recommended" label floating at the top-right. The label, its container and a gap
 * are added during pre-render.
 */
using System;
using System.Threading.Tasks;
using Domain;
using Zebble;

class RecommendedBadge : Floating
{
	readonly Stack Content = new Zebble.Stack().Size(Length.AutoStrategy.Content).Padding(3.75f).BackgroundColor(SolveRioColors.Turquoise).BorderRadius(7.5f);
	readonly Light Label = new Light().Text("Recommended").Size(Length.AutoStrategy.Content).TextColor(SolveRioColors.White).TextAlignment(Alignment.Right).Xxs();

	public RecommendedBadge() => this.TopRight().Set(x => x.Direction = RepeatDirection.Vertical);

	public override async Task OnPreRender()
	{
		await base.OnPreRender();
		await Content.AddRange(new[] { Label });
		await Add(Content, false);
		await Add(new HGap(), false);
		// Recalculates the container's content-based width after the label is added.
		Content.Width.Update();
	}
}
