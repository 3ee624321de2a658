/*
 * A base button that sizes itself to its content, plus colour variants that differ only in
 * background and border. Enabled also sets opacity, Circle rounds the corners and Dense sets the
 * padding. Circle needs the rendered width, so it waits for rendering.
 */
using System;
using System.Threading.Tasks;
using Domain;
using Zebble;

namespace Zebble;

class IconButton : Zebble.Stack
{
	public override bool Enabled
	{
		get => base.Enabled;
		set
		{
			base.Enabled = value;
			this.OpacityIf(value);
		}
	}

	public bool Circle
	{
		set
		{
			// Before rendering, ActualWidth is unknown, so the setter re-runs itself from the
			// Rendered event. The constructor's Circle = false therefore applies the 7.5 radius
			// only once the button is rendered.
			if (IsRendered())
				this.BorderRadius(value ? ActualWidth / 2 : 7.5f);
			else Rendered.Handle(() => Circle = value);
		}
	}

	/// <summary>
	/// True gives 7.5 padding on each side, false gives 15.
	/// </summary>
	public bool Dense { set => this.Padding(value ? 7.5f : 15.0f); }

	public IconButton() : base()
	{
		this.Size(Length.AutoStrategy.Content).Set(x => x.Circle = false).Set(x => x.Dense = true);
	}

	public override async Task OnPreRender()
	{
		await base.OnPreRender();

		// Recalculates the content-based width and height set in the constructor, now that the
		// children are known.
		Width.Update();
		Height.Update();
	}
}

class PrimaryIconButton : IconButton
{
	public PrimaryIconButton() => this.BackgroundColor(SolveRioColors.Violet);
}

class SecondaryIconButton : IconButton
{
	public SecondaryIconButton() => this.BackgroundColor(SolveRioColors.Shade1);
}

class TertiaryIconButton : IconButton
{
	public TertiaryIconButton() => this.BackgroundColor(SolveRioColors.Turquoise);
}

class DangerIconButton : IconButton
{
	/// <summary>
	/// The fill and border colours swap between the light and dark themes.
	/// </summary>
	public DangerIconButton() => this.BackgroundColor(SolveRioColors.White.OrIfDark(SolveRioColors.Red))
		.Border(2, color: SolveRioColors.Red.OrIfDark(SolveRioColors.White));
}

class TranslucentIconButton : IconButton
{
	public TranslucentIconButton() => this.BackgroundColor(SolveRioColors.White2);
}
