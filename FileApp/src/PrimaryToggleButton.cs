/*
 * Primary button with auto-flash turned off, whose IsSelected setter switches between
 * white-on-violet and a lighter, dark-mode-aware unselected style.
 */
using Domain;
class PrimaryToggleButton : PrimaryButton
{
	public bool IsSelected
	{
		set => this.TextColor(value ? SolveRioColors.White : SolveRioColors.Eggplant.OrIfDark(SolveRioColors.White)).BackgroundColor(value ? SolveRioColors.Violet : SolveRioColors.Light2.OrIfDark(SolveRioColors.Shade1));
	}

	public PrimaryToggleButton() => AutoFlash = false;
}
