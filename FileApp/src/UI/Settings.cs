namespace UI
{
	/// <summary>
	/// The app's theme settings: named style values that the generated pages read.
	/// </summary>
	static class Settings
	{
		public static class Theme
		{
			/// <summary>
			/// Side margin of the onboarding pages' footer: the pages' horizontal margin.
			/// </summary>
			public static readonly MarginSetting OnboardingMargin = new(horizontal: 15);
		}

		public class MarginSetting
		{
			readonly float Horizontal, Vertical;

			public MarginSetting(float horizontal = 0, float vertical = 0)
			{
				Horizontal = horizontal;
				Vertical = vertical;
			}

			/// <summary>
			/// A new margin value with these sides, to assign to a view's Style.Margin.
			/// </summary>
			public Spacing Raw() => new() { Left = Horizontal, Right = Horizontal, Top = Vertical, Bottom = Vertical };
		}
	}
}
