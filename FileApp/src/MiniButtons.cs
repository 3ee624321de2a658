/*
 * Compact navigation-bar buttons that size to their content with their own padding, in variants
 * that differ only in colors; the primary and tertiary variants share white text on violet.
 */
using Domain;
class NavBarButton : SolveRioButton
{
	public NavBarButton() => this.Width(Length.AutoStrategy.Content).Padding(null, 15, 9);
}

class PrimaryNavBarButton : NavBarButton
{
	public PrimaryNavBarButton()
	{
		this.BackgroundColor(SolveRioColors.Violet).TextColor(SolveRioColors.White);
	}
}

class TertiaryNavBarButton : NavBarButton
{
	public TertiaryNavBarButton()
	{
		this.BackgroundColor(SolveRioColors.Violet).TextColor(SolveRioColors.White);
	}
}

class TextNavBarButton : NavBarButton
{
	public TextNavBarButton()
	{
		this.TextColor(SolveRioColors.Eggplant);
	}
}
