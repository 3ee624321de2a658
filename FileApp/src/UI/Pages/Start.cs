/*
 * Builds the opening onboarding screen: two corner images, a centred logo, a carousel of comments
 * from Model.Comments, and buttons that start onboarding or log in. Sizes and margins are derived
 * from Root's width and height, and several parts shrink or hide when Session.SmallDevice is true.
 * The page only lays out views and binds them; every tap goes to a method on the VM.Pages.Start
 * model. CommentView is the template for each carousel slide.
 */
namespace UI.Pages
{
	using System.Threading.Tasks;
	using Domain;
	using Olive;
	using VM.Pages;
	using Zebble;
	using Zebble.Mvvm;
	using Zebble.Services.Css;

	[CacheView, EscapeGCop("Auto-generated"), SourceCode("Views/Onboarding/Start.zbl")]
	class Start : BasePage, ITemplate<VM.Pages.Start>
	{
		protected override async Task InitializeFromMarkup()
		{
			await base.InitializeFromMarkup();
			LeftImage.Id = "LeftImage";
			LeftImage.Path = "Images/onboarding/startup-left.png";
			LeftImage.AutoFlash = false;
			// LeftImage is a public field filled in here, so the page keeps a named reference to
			// it; tapping it calls TapABTest.
			LeftImage.On(x => x.Tapped, () => Model.TapABTest()).Height(135).Width(89);
			// The logo's height is the root width capped at 150, and its width is the full root
			// width. The top margin is (height - 675) / 6 - 110, so a root 915 high gives 240 / 6
			// - 110 = -70.
			var imageView1 = new ImageView
			{
				Path = "Images/logo.png",
				Alignment = Alignment.Center
			}.Height(Root.Width(a => a.LimitMax(150))).Width(Root.Width(a => a)).Margin(top: Root.Height(a => (a - 675) / 6 - 110));
			RightImage.Id = "RightImage";
			RightImage.Path = "Images/onboarding/startup-right.png";
			// A left margin of root width minus 89 puts this 89-wide image flush right; on a
			// 400-wide root that is 311. Its top margin uses the logo's formula but subtracts 80,
			// so a root 915 high gives 40 - 80 = -40.
			RightImage.Height(89).Width(89).Margin(left: Root.Width(a => a - 89), top: Root.Height(a => (a - 675) / 6 - 80));
			var filler1 = new Filler();
			var stack1 = new Stack().Height(CarouselHeight);
			// Slides come from Model.Comments and are rendered by CommentView. Bullets are shown
			// only when the device is not small.
			var matchedCarousel = new MatchedCarousel<Comments.Item, CommentView>
			{
				ClipChildren = false,
				SlideGap = 15,
				SlideWidthCoefficient = 1.2f
			}.Bind(x => x.DataSource, () => Model.Comments).Bind(a => a.ShowBullets, () => Session.SmallDevice, x => !x);
			var vGap1 = new VGap
			{
				Xl = true
			};
			var filler2 = new Filler();
			var hSpacer1 = new HSpacer
			{
				Xxl = true
			};
			var primaryButton1 = new PrimaryButton
			{
				Text = "Start",
				Translate = true
			}.On(x => x.Tapped, () => Model.TapStart());
			var vGap2 = new VGap
			{
				Lg = true
			};
			LoginGuideText.Id = "LoginGuideText";
			LoginGuideText.Text = "Already have an account?";
			LoginGuideText.Xs = true;
			LoginGuideText.TextAlignment = Alignment.Center;
			// The hint text and the Login button below it both call TapLogin, so either one starts
			// login.
			LoginGuideText.On(x => x.Tapped, () => Model.TapLogin());
			var vGap3 = new VGap
			{
				Xs = true
			};
			var grayButton1 = new GrayButton
			{
				Text = "Login",
				Translate = true
			}.On(x => x.Tapped, () => Model.TapLogin());
			var vGap4 = new VGap
			{
				Xxxl = true
			};
			await stack1.Add(matchedCarousel);
			await hSpacer1.AddRange(primaryButton1, vGap2, LoginGuideText, vGap3, grayButton1);
			await this.Body.AddRange(LeftImage, imageView1, RightImage, filler1, stack1, vGap1, filler2, hSpacer1, vGap4);
		}

		public VM.Pages.Start Model = ViewModel.The<VM.Pages.Start>();
		public ImageView LeftImage = new ImageView();
		public ImageView RightImage = new ImageView();
		public Light LoginGuideText = new Light();
		/// <summary>
		/// Gives the carousel stack a height of 70 on small devices and 270 on the rest.
		/// </summary>
		static int CarouselHeight => Session.SmallDevice ? 70 : 270;

		[EscapeGCop("Auto-generated"), SourceCode("Views/Onboarding/Start.zbl")]
		public class CommentView : Zebble.Plugin.RecyclerCarouselSlide<Comments.Item>
		{
			protected override async Task InitializeFromMarkup()
			{
				await base.InitializeFromMarkup();
				var stack1 = new Stack();
				// On small devices this centre block, and the 180-by-180 icon in it, is ignored.
				// That leaves only the title in a slide, which suits the 70-high carousel.
				var center1 = new Center().Bind("Ignored", () => Session.SmallDevice);
				var icon1 = new Icon()
					.Bind(x => x.Path, () => Item, x => x.Image)
					.Height(180)
					.Width(180);
				var vGap1 = new VGap
				{
					Xxs = true
				};
				// The title text comes from the current Item's Content. Its colour is bound to a
				// fixed palette value, not to the item.
				var title1 = new Title
				{
					Wrap = true
				}.Bind(x => x.Text, () => Item, x => x.Content).Bind(x => x.TextColor, () => SolveRioColors.Grape2);
				var vGap2 = new VGap
				{
					Xxxl = true
				};
				await center1.Add(icon1);
				await stack1.AddRange(center1, vGap1, title1, vGap2);
				await this.Add(stack1);
			}
		}
	}
}
