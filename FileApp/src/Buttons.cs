/*
 * Defines a family of auto-height, container-width text buttons that share one size and density
 * style and differ mainly in background and text colors. The Dense setter changes padding, corner
 * radius, font size and weight together, and the Dense extension applies it in a fluent chain.
 * KnewButton and LearnButton restyle themselves each time a Word is assigned, according to whether
 * the session's user knowledge certainly includes the word or lacks it.
 */
using Domain;
namespace Zebble;

public class SolveRioButton : SolveRioTextView
{
	/// <summary>
	/// Dense(false) runs the setter once, so every button starts with padding 12, radius 7.5 and
	/// bold 14-point text unless later calls change them.
	/// </summary>
	public SolveRioButton() => this.Width(Length.AutoStrategy.Container).Height(Length.AutoStrategy.Content).Dense(false).Sm().TextAlignment(Alignment.Center);

	/// <summary>
	/// Write-only; true gives padding 7.5, radius 5 and regular 13-point text.
	/// </summary>
	public bool Dense
	{
		set
		{
			this.Padding(value ? 7.5f : 12)
				.BorderRadius(value ? 5 : 7.5f)
				.Font(size: value ? 13 : 14);

			if (value) this.Regular();
			else this.Bold();
		}
	}
}

static class ButtonExtensions
{
	/// <summary>
	/// Returns the same button so styling calls can keep chaining; calling it with no argument
	/// turns dense mode on.
	/// </summary>
	public static TButton Dense<TButton>(this TButton @this, bool value = true) where TButton : SolveRioButton
	   => @this.Set(x => x.Dense = value);
}

public class PrimaryButton : SolveRioButton
{
	public PrimaryButton()
	{
		this.BackgroundColor(SolveRioColors.Violet).TextColor(SolveRioColors.White);
	}

	public PrimaryButton(string text) : this() => Text = text;
}

public class SecondaryButton : SolveRioButton
{
	public SecondaryButton()
	{
		this.BackgroundColor(SolveRioColors.Shade1)
			.TextColor(SolveRioColors.FaintText2);
	}
}

class TertiaryButton : SolveRioButton
{
	public TertiaryButton()
	{
		this.BackgroundColor(SolveRioColors.Turquoise)
			.TextColor(SolveRioColors.White);
	}
}

class TransparentButton : SolveRioButton
{
	public TransparentButton()
	{
		this.BackgroundColor(SolveRioColors.Transparent)
			.TextColor(SolveRioColors.Text)
			.Border(1, color: SolveRioColors.Text);
	}
}

class AccentButton : SolveRioButton
{
	public AccentButton()
	{
		this.BackgroundColor(SolveRioColors.Violet6.OrIfDark(SolveRioColors.Turquoise))
			.TextColor(SolveRioColors.White);
	}
}

class DangerButton : SolveRioButton
{
	public DangerButton()
	{
		this.BackgroundColor(SolveRioColors.Red)
			.TextColor(SolveRioColors.White);
	}
}

/// <summary>
/// Only the background changes; the white text comes from PrimaryButton's constructor, which runs
/// first.
/// </summary>
class HappyButton : PrimaryButton
{
	public HappyButton()
	{
		this.BackgroundColor(SolveRioColors.BrandGreen);
	}
}

class GrayButton : SolveRioButton
{
	public GrayButton()
	{
		this.BackgroundColor(SolveRioColors.Shade1)
			.TextColor(SolveRioColors.Text);
	}
}

class WhiteButton : SolveRioButton
{
	public WhiteButton()
	{
		this.BackgroundColor(SolveRioColors.White)
			.TextColor(SolveRioColors.Eggplant);
	}
}

class KnewButton : SolveRioButton
{
	static UserKnowledge Knowledge => UserSession.Knowledge;

	public Word Word
	{
		set
		{
			// A word can be neither certainly included nor lacking; then there is no tick, and the
			// background is turquoise.
			var knew = Knowledge.CertainlyIncludes(value);
			var dontKnew = Knowledge.Lacks(value);

			this.Text("Already Knew" + " ✓".OnlyWhen(knew))
				.BackgroundColor(dontKnew ? SolveRioColors.Shade1 : SolveRioColors.Turquoise)
				.TextColor(dontKnew ? SolveRioColors.Inverted : SolveRioColors.White);
		}
	}
}

class LearnButton : SolveRioButton
{
	static UserKnowledge Knowledge => UserSession.Knowledge;

	public Word Word
	{
		set
		{
			var learn = Knowledge.CertainlyIncludes(value);
			var dontLearn = Knowledge.Lacks(value);

			// A lacking word shows "Learn Now ✓" on violet; otherwise the text is "Should Learn",
			// and the background is shaded only when the word is certainly included.
			this.Text("Learn Now".OnlyWhen(dontLearn).Or("Should Learn") + " ✓".OnlyWhen(dontLearn))
				.BackgroundColor(learn ? SolveRioColors.Shade1 : SolveRioColors.Violet)
				.TextColor(learn ? SolveRioColors.Inverted : SolveRioColors.White);
		}
	}
}
