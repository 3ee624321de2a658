/*
 * Renders one subject as a bordered card with its image, title, progress bar, share of words
 * uncovered, word count and an arrow button. All content is read from Subject during markup setup,
 * so Subject must be set before the view initialises, as FavouriteSubjects does with an object
 * initialiser. OnPreRender adds the " words" suffix and a bottom margin. OnRendered shows a guide
 * tip only on the all-words card, and tapping the card launches the subject.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Olive;

namespace UI.Modules
{
	
	[Olive.EscapeGCopAttribute("Auto-generated"), Zebble.Services.Css.SourceCodeAttribute("Views/Learn/Discover/SubjectListItem.zbl")]
	class SubjectListItem : Zebble.Stack
	{
		
		protected async override global::System.Threading.Tasks.Task InitializeFromMarkup()
		{
			await base.InitializeFromMarkup();
			ClipChildren = false;
			BackgroundColor = Domain.SolveRioColors.Frame;
			// The whole card is the tap target, not only the arrow button.
			Tapped.Handle(RowTapped, @"/Users/runner/work/1/s/App.UI/.zebble-generated.cs", 6196);
			Style.Height(Zebble.Length.AutoStrategy.Content);
			Style.Border = 1;
			Style.Border.Color = Domain.SolveRioColors.TintedFrame;

			var row = new Zebble.Row()
				.Set(x => x.Style.Border = new Zebble.Border
				{
					Bottom = 1,
					Color = "#fff"
				})
				.Set(x => x.Style.Border.Color = Domain.SolveRioColors.TintedFrame);

			Icon.Id = "Icon";
			Icon.Stretch = Zebble.Stretch.Fill;
			Icon.Path = Subject.GetImage();
			Icon.Set(x => x.Style.Height = Zebble.Length.AutoStrategy.Container).Set(x => x.Style.Width = 70);

			var details = new Zebble.Stack().Set(x => x.Style.Padding(null, 15, 0));

			var title = new SolveRioTextView
			{
				Text = Subject.ToString(),
				Wrap = true,
				Translate = true
			}.Set(x => x.Style.Height = 40)
			.Set(x => x.Style.Font.Size = 15)
			.Set(x => x.Style.Margin.Top = 5)
			.Set(x => x.Style.TextAlignment = Zebble.Alignment.Left);

			Progress.Id = "Progress";
			// The progress bar is bound to the same subject as the card.
			Progress.Subject = Subject;
			Progress.Set(x => x.Style.Height = 4).Set(x => x.Style.Margin.Bottom = 2);

			var stats = new Zebble.Row();

			var uncovered = new Info
			{
				Text = Uncovered
			}.Set(x => x.Style.Height = 30)
			.Set(x => x.Style.Width = 35.Percent())
			.Set(x => x.Style.Font.Size = 12)
			.Set(x => x.Style.TextAlignment = Zebble.Alignment.Left);

			WordCount.Id = "WordCount";
			WordCount.Translate = true;
			// "N0" adds group separators with no decimals, so 1234 becomes "1,234" under an
			// English culture.
			WordCount.Text = Subject.WordCount.ToString("N0");
			WordCount.Set(x => x.Style.Height = 30)
			.Set(x => x.Style.Font.Size = 12)
			.Set(x => x.Style.TextAlignment = Zebble.Alignment.Right);

			var button = new Zebble.PrimaryButton
			{
				Text = "❯"
			}
			.Set(x => x.Style.Height = 30)
			.Set(x => x.Style.Width = 30)
			.Set(x => x.Style.Font.Size = 14)
			.Set(x => x.Style.Padding(0))
			.Set(x => x.Style.Margin(null, 15, 30))
			.Set(x => x.Style.TextAlignment = Zebble.Alignment.Middle)
			.Set(x => x.Style.BorderRadius = 15);

			await stats.AddRange(new Zebble.View[] { uncovered, WordCount });
			await details.AddRange(new Zebble.View[] { title, Progress, stats });
			await row.AddRange(new Zebble.View[] { Icon, details, button });
			await Add(row);
		}
		
		public Domain.Subject Subject { get; set; }
		public Zebble.ImageView Icon = new();
		public ProgressRow Progress = new();
		public Info WordCount = new();
		public async override global::System.Threading.Tasks.Task OnPreRender()
		{
			await base.OnPreRender();
			// Appends to the count set during markup setup, turning "1,234" into "1,234 words".
			WordCount.Text += " words";
			Margin.Bottom.Set(12);
		}
		public async override global::System.Threading.Tasks.Task OnRendered()
		{
			await base.OnRendered();
			// The guide tip appears only on the card for the all-words subject.
			if (!Subject.IsAll()) return;
			await UI.Pages.Guide.Show("UserWords-Uncover", this, "Discover which words you need to learn.", true);
		}
		string Uncovered
		{
			get
			{
				var words = Subject.GetWords();
				// A subject with no words reads "Not started" rather than dividing by zero.
				if (words.None()) return "Not started";
				// Percentage of words that are not uncertain, truncated by the cast: 7 of 9 gives
				// 77.78, which becomes 77.
				var percentage = (int)(words.Count(x => !Domain.UserSession.Knowledge.IsUncertain(x)) * 100d / words.Length).RoundDownToNearest(1);
				// A fully uncovered subject shows empty text instead of "100%".
				return percentage == 100 ? string.Empty : percentage + "%";
			}
		}
		public Task RowTapped() => SubjectExtensions.Launch(Subject);
	}
}
