/*
 * A horizontal row of icons separated by gaps, whose width follows its content. Its size setters
 * give the row fixed heights. Each child is centred vertically as it is added.
 */
using System;
using System.Threading.Tasks;
using Zebble;

class IconGroup : HSeparateBy<HGap>
{
	/// <summary>
	/// Each size is a base height times 1.5, so Xl gives 36 × 1.5 = 54. The assigned value is not
	/// read, so any assignment applies that height.
	/// </summary>
	public bool Xxxxl { set => this.Height(96 * 1.5f); }
	public bool Xxxl { set => this.Height(72 * 1.5f); }
	public bool Xxl { set => this.Height(48 * 1.5f); }
	public bool Xl { set => this.Height(36 * 1.5f); }
	public bool Lg { set => this.Height(27.6f * 1.5f); }
	public bool Sm { set => this.Height(14.4f * 1.5f); }
	public bool Xs { set => this.Height(12 * 1.5f); }
	public bool Xxs { set => this.Height(10.8f * 1.5f); }

	/// <summary>
	/// Starts at 36 high until a size setter overrides it.
	/// </summary>
	public IconGroup() => this.Width(Length.AutoStrategy.Content).Height(36);

	public override async Task OnPreRender()
	{
		await base.OnPreRender();
		// Recalculates the content-based width once the children are present.
		Width.Update();
	}

	protected override async Task OnChildAdded(View view)
	{
		await base.OnChildAdded(view);
		view.CenterVertically();
	}
}

static class IconGroupExtensions
{
	/// <summary>
	/// Each extension assigns true to the matching setter and returns the same group, so calls can
	/// be chained.
	/// </summary>
	public static T Xxxxl<T>(this T @this) where T : IconGroup => @this.Set(x => @this.Xxxxl = true);
	public static T Xxxl<T>(this T @this) where T : IconGroup => @this.Set(x => @this.Xxxl = true);
	public static T Xxl<T>(this T @this) where T : IconGroup => @this.Set(x => @this.Xxl = true);
	public static T Xl<T>(this T @this) where T : IconGroup => @this.Set(x => @this.Xl = true);
	public static T Lg<T>(this T @this) where T : IconGroup => @this.Set(x => @this.Lg = true);
	public static T Sm<T>(this T @this) where T : IconGroup => @this.Set(x => @this.Sm = true);
	public static T Xs<T>(this T @this) where T : IconGroup => @this.Set(x => @this.Xs = true);
	public static T Xxs<T>(this T @this) where T : IconGroup => @this.Set(x => @this.Xxs = true);
}
