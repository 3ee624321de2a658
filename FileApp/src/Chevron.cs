/*
 * Circular 34-size step icon whose glyph and background follow its state: a completed step shows a
 * turquoise check, otherwise a chevron that is violet when active and Shade1 when neither.
 */
using Domain;
class Chevron : Icon
{
	public bool completed, active;

	public Chevron()
	{
		Of = "chevron-right";
		Sm = Circle = true;
		this.Padding(6).Size(34);
	}

	public bool Active
	{
		set
		{
			active = value;
			Refresh();
		}
	}

	public bool Completed
	{
		set
		{
			completed = value;
			Refresh();
		}
	}

	public override void Refresh()
	{
		// Completed takes precedence over active for both the glyph and the color.
		of = completed ? "check" : "chevron-right";

		if (completed)
			BackgroundColor = SolveRioColors.Turquoise;
		else if (active)
			BackgroundColor = SolveRioColors.Violet;
		else
			BackgroundColor = SolveRioColors.Shade1;

		base.Refresh();
	}
}
