/*
 * Lets the user pick one of up to seven word cards in a carousel and share it to Instagram, with
 * 20 hearts offered in the header. OnInitializing fills the carousel and sizes its slides once the
 * page is shown. The Continue button renders the current card to an image file and hands it to
 * Instagram. It then records the share in a flag file and moves on to the screenshot upload page.
 */
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using Zebble;
using UI;
using Newtonsoft.Json;
using Domain;
using UI.Controls;
using UI.Modules;
using Olive;
using Domain.Services;
using Zebble.Plugin;
using Zebble.IO;
using Zebble.Device;

namespace UI.Pages
{
	[EscapeGCop("Auto-generated")]
	[Zebble.Services.Css.SourceCode("Views/Shares/ShareWords.zbl")]
	internal class ShareWords : UI.Templates.NavbarPageEmpty
	{
		public ShareWordsCarousel WordsCarousel = new ShareWordsCarousel();
		public PrimaryButton ShareButton = new PrimaryButton(null);
		/// <summary>
		/// Set only after the Instagram share call returns without throwing; reaching the upload
		/// page depends on that same success.
		/// </summary>
		readonly BoolFlagFile Shared = new BoolFlagFile("AWordIsShared");
		protected override async Task InitializeFromMarkup()
		{
			await base.InitializeFromMarkup();
			base.Title = "Share on Instagram";
			var __stack1 = new Zebble.Stack()
			{
				CssClass = "Header"
			};
			var __center1 = new Zebble.Center();
			var __solveRioTextView1 = new SolveRioTextView()
			{
				Translate = true,
				Text = "Get 20 Hearts!",
				CssClass = "HeaderFirstText"
			};
			var __center2 = new Zebble.Center();
			var __solveRioTextView2 = new SolveRioTextView()
			{
				Translate = true,
				Text = "Pick one to share",
				CssClass = "HeaderSecondText"
			};
			WordsCarousel.Id = "WordsCarousel";
			var __center3 = new Zebble.Center()
			{
				CssClass = "ShareButtonContainer"
			};
			ShareButton.Id = "ShareButton";
			ShareButton.Text = "Continue";
			ShareButton.On(h_ => ((Zebble.View)h_).Touched, async() =>
			{
				await ShareImage();
			}
			);
			await ((Zebble.View)__center1).Add<SolveRioTextView>(__solveRioTextView1, false);
			await ((Zebble.View)__center2).Add<SolveRioTextView>(__solveRioTextView2, false);
			await ((Zebble.View)__stack1).AddRange<Zebble.View>((System.Collections.Generic.IEnumerable<Zebble.View>)new Zebble.View[]{__center1
			, __center2});
			await ((Zebble.View)__center3).Add<PrimaryButton>(ShareButton, false);
			await ((Zebble.View)Body).AddRange<Zebble.View>((System.Collections.Generic.IEnumerable<Zebble.View>)new Zebble.View[]{__stack1
			, WordsCarousel
			, __center3});
		}
		public override async Task OnInitializing()
		{
			await base.OnInitializing();
			ShareButton.Translate();
			// Candidates start from the words in the user's learnings, combined through Or with
			// the unknown words and then with 50 random words. The result is shuffled and at most
			// 7 are turned into cards.
			var results = UserSession.Current.Learnings.Select(x=> x.Value.Word).Or(UserSession.Current.Unknown.All.Values).Or(Words.PickRandom(50))
						  .Randomize().Take(7).Select(x=> new WordImageCard(x)).ToList();

			await WordsCarousel.UpdateDataSource(results);
			WordsCarousel.ClipChildren = false;
			WordsCarousel.ShowBullets = false;
			// Deferred until the page is shown, when the carousel's current width is read; each
			// slide is 2 units narrower than that width.
			await base.WhenShown(() => WordsCarousel.SlideWidth = WordsCarousel.Width.CurrentValue - 2);
		}
		async Task ShareImage()
		{
			// Any exception here, whether from rendering, saving, sharing or navigating, is logged
			// and reported with the same Instagram-not-found toast. If the failure comes after
			// Shared.Set, the flag stays set.
			try
			{
				var layer = await WordsCarousel.GetCurrentCardCanvas();
				var image = await Screen.SaveAsImage(layer);
				Sharing.Instagram.ShareFile(image.FullName, "Share your moments in SolveRio");
				Shared.Set();
				Alert.Toast("The image has been shared. Now upload a screenshot.").RunInParallel();
				await GoToUploadScreenshot();
			}
			catch (Exception ex)
			{
				Log.For(this).Error(ex, "Failed to share the image.");

				Alert.Toast("Instagram app not found on your device.").RunInParallel();
			}
		}

		private Task GoToUploadScreenshot() => Nav.Forward<UploadScreenshot>();
	}
}
