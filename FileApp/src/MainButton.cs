/*
 * Eggplant button with white text.
 */
using Domain;
using Zebble;

public class MainButton : SolveRioButton
{
	public MainButton()
	{
		this.TextColor(SolveRioColors.White);
		BackgroundColor = SolveRioColors.Eggplant;
	}
}
