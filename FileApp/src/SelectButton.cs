/*
 * Rounded, child-clipping rows made of an optional prefix icon, a centered label and an optional
 * suffix icon. Each icon is added only if its Path was set before initialization. Dense switches
 * the corner radius and both icons' size and padding together. Subclasses choose the colors, and
 * the primary variant also narrows its suffix and fixes the label font size.
 */
using Domain;
abstract class SelectButton : Row
{
	public readonly ButtonIcon Prefix = new();
	public readonly Regular Label = new Regular().TextAlignment(Alignment.Center).CenterVertically();
	public readonly ButtonIcon Suffix = new();

	public virtual bool Dense
	{
		set
		{
			this.BorderRadius(value ? 7.5f : 15);

			Prefix.Dense = Suffix.Dense = value;
		}
	}

	/// <summary>
	/// Dense false at construction gives a radius of 15 and extra-large icons with padding 15.
	/// </summary>
	public SelectButton() => this.Set(x => x.ClipChildren = true).Set(x => x.Dense = false);

	public override async Task OnInitializing()
	{
		await base.OnInitializing();

		// The label follows the prefix icon's height, so its centered text lines up with the
		// icons.
		Label.Height.BindTo(Prefix.Height);

		if (Prefix.Path.HasValue()) await Add(Prefix);
		await Add(Label);
		if (Suffix.Path.HasValue()) await Add(Suffix);
	}

	public class ButtonIcon : Icon
	{
		public ButtonIcon() => this.Set(x => x.Dense = false);

		public bool Dense
		{
			set
			{
				if (value) this.Default();
				else this.Xl();

				this.Padding(value ? 7.5f : 15);
			}
		}
	}
}

class LightSelectButton : SelectButton
{
	public LightSelectButton()
	{
		Prefix.ForceLight(true);
		Label.TextColor(SolveRioColors.White);
		Suffix.ForceLight(true);
	}
}

class PrimarySelectButton : LightSelectButton
{
	public PrimarySelectButton()
	{
		this.BackgroundColor(SolveRioColors.Violet);
		Suffix.BackgroundColor(SolveRioColors.Black4);
	}

	public override async Task OnInitializing()
	{
		await base.OnInitializing();

		// This runs after base initialization, so it replaces the suffix padding set by Dense at
		// construction.
		Suffix.Width(41.4f).Padding(null, 7.5f);
		Label.Font(size: 14);
	}
}

class SecondarySelectButton : LightSelectButton
{
	public SecondarySelectButton() => this.BackgroundColor(SolveRioColors.Eggplant.OrIfDark(SolveRioColors.Turquoise));
}

class WhiteSelectButton : SelectButton
{
	public WhiteSelectButton()
	{
		this.BackgroundColor(SolveRioColors.Frame.OrIfDark(SolveRioColors.Shade1));
		Label.TextColor(SolveRioColors.Text);
	}
}
