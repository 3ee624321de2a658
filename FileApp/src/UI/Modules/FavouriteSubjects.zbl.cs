/*
 * Lists the user's word-list subjects in two grids: those that still have uncertain words, and
 * those fully uncovered. Load gathers pinned, all-words and liked exam, profession and topic
 * subjects into a map from each subject to its number of uncertain words. It then splits the
 * subjects on a zero count. The private Load refills each grid under a one-slot semaphore and
 * skips the work when the grid's stored signature is unchanged. The settings icon opens the
 * interests page and shows the message of any thrown exception as an alert.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Olive;

namespace UI.Modules
{
	
	[Olive.EscapeGCopAttribute("Auto-generated"), Zebble.Services.Css.SourceCodeAttribute("Views/Learn/Discover/FavouriteSubjects.zbl")]
	class FavouriteSubjects : Zebble.Stack
	{
		Domain.Subject[] Completed;
		Domain.Subject[] Outstanding;
		Dictionary<Domain.Subject, int> Source;

		protected async override global::System.Threading.Tasks.Task InitializeFromMarkup()
		{
			await base.InitializeFromMarkup();
			ClipChildren = false;
			var header = new Zebble.Row();
			var title = new Subtitle
			{
				Translate = true,
				Text = "Pick a word list"
			}.Set(x => x.Style.Font.Size = 20).Set(x => x.Style.Margin.Bottom = 10);
			var settings = new Icon
			{
				Of = "settings"
			} /* Auto generated event wiring. */
			.On(x => x.Tapped, () =>
			{
				try
				{
					return Zebble.Nav.Forward<UI.Pages.MyInterests>();
				}
				catch (global::System.Exception ex)
				{
					return Zebble.Alert.Show(ex.Message);
				}
			}, "/Users/runner/work/1/s/App.UI/.zebble-generated.cs", 6345) /* Auto generated event wiring finished. */
			.Set(x => x.Style.Height = 30)
			.Set(x => x.Style.Width = 24)
			.Set(x => x.Style.Padding(null, null, null, 0, 0, 4, 0))
			.Set(x => x.Style.Margin.Top = -3);

			List.Id = "List";
			List.Columns = 1;

			CompletedTitle.Id = "CompletedTitle";
			CompletedTitle.Translate = true;
			CompletedTitle.Text = "Fully uncovered";
			CompletedTitle.Ignored = true;
			CompletedTitle.Set(x => x.Style.Font.Size = 20).Set(x => x.Style.Margin.Bottom = 10).Set(x => x.Style.Margin.Top = 20);

			CompletedList.Id = "CompletedList";
			CompletedList.Columns = 1;
			CompletedList.Ignored = true;
			CompletedList.Opacity = 0.75f;

			await header.AddRange(new Zebble.View[] { title, settings });
			await AddRange(new Zebble.View[] { header, List, CompletedTitle, CompletedList });
		}
		public async Task Load()
        {
			 var source = Domain.Personalization.GetPinnedSubjects();
            // Sources are concatenated in this order: the first pinned subject, all words, liked
            // exams, liked professions, the remaining pinned subjects, then liked topics. Nulls
            // are dropped and Distinct removes repeats, which ToDictionary would otherwise reject
            // with an exception.
            Source = source.Take(1)
							.Concat(AllWordsAsSubject())
							.Concat(Domain.Personalization.GetLikedSubjects(Domain.CategoryType.Exam))
							.Concat(Domain.Personalization.GetLikedSubjects(Domain.CategoryType.Profession))
							.Concat(source.Skip(1))
							.Concat(Domain.Personalization.GetLikedSubjects(Domain.CategoryType.Topic))
							.ExceptNull()
							.Distinct()
							.ToDictionary(
					v => v,
					v => v.GetWords().Count(w => Domain.UserSession.Knowledge.IsUncertain(w))
				);
			// A count of zero uncertain words marks a subject complete; every other subject is
			// outstanding.
			Completed = Source.Where(x => x.Value == 0).Select(v => v.Key).ToArray();
			Outstanding = Source.Keys.Except(Completed).ToArray();
			await Load(List, Outstanding);
			// The completed heading and its grid stay hidden while no subject is complete.
			await CompletedTitle.IgnoredAsync(Completed.None());
			await CompletedList.IgnoredAsync(Completed.None());
			await Load(CompletedList, Completed);
		}
		
		async Task Load(Zebble.Grid container, Domain.Subject[] items)
		{
			// Serialises refills so that overlapping Load calls cannot interleave clearing and
			// adding children.
			await Lock.WaitAsync();
			try
			{
				// Signature of each subject's Id and uncertain count, such as "12|5,30|0"; the
				// grid is rebuilt only when an id, a count or the order changes.
				var md5 = items.Select(v => v.Id + "|" + Source[v]).ToString(",");
				if (container.Data<string>("loaded") == md5) return;
				container.Data("loaded", md5);
				await container.ClearChildren();
				foreach (var subject in items)
					await container.Add(new SubjectListItem { Subject = subject });
			}
			finally 
			{
				// Released in finally so that the early return or an exception never leaves the
				// lock held.
				Lock.Release();
			}
		}
		static Domain.Subject IdiomsAsSubject()
        {
			return new Domain.Subject
				{
					Name = "Idioms & Phrases",
					ParentCategory = new Domain.Category { Name = "Speak like a native" },
					Words = new Domain.WordList("Idioms", Domain.Words.Phrases()) 
            };
        }
		Domain.Subject AllWordsAsSubject()
        {
			var all = Domain.Subject.All();
			all.LocalImage = SolveRio.UrlDiscovery.GetAllWordsImage();
			// Fills the all-words subject with the words of the all-words discovery scope before
			// it is listed.
			all.Words.LoadWords(Domain.DiscoveryScope.ForAllWords().Words);
			return all;
        }
        public Zebble.Grid List = new();
		public Subtitle CompletedTitle = new();
		public Zebble.Grid CompletedList = new();
		/// <summary>
		/// One-slot semaphore shared by the refills of both grids.
		/// </summary>
		SemaphoreSlim Lock = new(1);
	}
}
