/*
 * Builds a scrollable ad page: a card holding a header row (icon plus stacked title and subtitle),
 * a tappable image, a comment line and a row with Close and Open buttons. InitializeFromMarkup
 * creates and nests the views, wires the taps and adds the card to the page body. OnInitializing
 * applies the fixed styles. OnRendered then sizes the image from its laid-out width. The view
 * model is resolved from the generic type, and the tap handlers are overridable no-ops.
 */
using Zebble;
using Zebble.Mvvm;
using System.Collections.Generic;
using System.Threading.Tasks;
using Domain;
using UI.Controls;
using Olive;
using VM.Pages;
using AU;

namespace UI.Pages
{
	[Zebble.CacheView, Olive.EscapeGCop("Auto-generated"), Zebble.Services.Css.SourceCode("Views/Pro/Ads/Hosts/PhotoAdHost.zbl")]
	abstract class PhotoAdHost<ViewModel> : ScrollablePage, Zebble.ITemplate<ViewModel> where ViewModel : VM.Pages.PhotoAdHostBase
	{
		/// <summary>
		/// Fixed at false; nothing in this class changes it.
		/// </summary>
		public bool CanBeDismissed { get => false; }
		/// <summary>
		/// Resolved when the page object is constructed, before any markup or style setup runs.
		/// </summary>
		public ViewModel Model = Zebble.Mvvm.ViewModel.The<ViewModel>();
		public Middle MiddleContainer = new Middle();
		public Row TextOverlay = new Row();
		public Zebble.ImageView Icon = new Zebble.ImageView();
		public Regular Title = new Regular();
		public Regular Subtitle = new Regular();
		public Zebble.ImageView Image = new Zebble.ImageView();
		public Regular Comment = new Regular();
		public Row ButtonsOverlay = new Row();
		public Zebble.Button CloseButton = new Zebble.Button();
		public Zebble.Button OpenButton = new Zebble.Button();

		protected override async Task InitializeFromMarkup()
		{
			await base.InitializeFromMarkup();

			// source: 2,3,MiddleContainer,#MiddleContainer
			MiddleContainer.Id = "MiddleContainer";

			var topGap = new VGap { Xxl = true };

			// source: 7,3,TextOverlay,#TextOverlay
			TextOverlay.Id = "TextOverlay";

			// source: 8,4,Icon,#Icon
			Icon.Id = "Icon";
			Icon.Path = "Images/logo.png";

			// source: 9,4,TextStack,#TextStack
			var textStack = new Zebble.Stack();

			// source: 10,5,Title,#Title
			Title.Id = "Title";
			Title.Text = "SolveRio";

			// source: 16,5,Subtitle,#Subtitle
			Subtitle.Id = "Subtitle";
			Subtitle.Text = "subtitle must be 27 char";

			// source: 25,3,Image,#Image
			Image.Id = "Image";
			// Tapping the image and tapping the Open button both route to the same OpenTapped
			// handler.
			Image.On(x => x.Tapped, OpenTapped);

			// source: 45,3,Comment,#Comment
			Comment.Id = "Comment";
			Comment.Text = "Comment…";

			// source: 46,3,ButtonsOverlay,#ButtonsOverlay
			ButtonsOverlay.Id = "ButtonsOverlay";

			// source: 47,4,CloseButton,#CloseButton
			CloseButton.Id = "CloseButton";
			CloseButton.Text = "Close";
			CloseButton.On(x => x.Tapped, CloseTapped);

			// source: 48,4,OpenButton,#OpenButton
			OpenButton.Id = "OpenButton";
			OpenButton.Text = "Open";
			OpenButton.On(x => x.Tapped, OpenTapped);

			// Children are added innermost first, so each container is complete before it is
			// attached to its parent and finally to Body.
			await textStack.AddRange(Title, Subtitle);
			await TextOverlay.AddRange(Icon, textStack);
			await ButtonsOverlay.AddRange(CloseButton, OpenButton);
			await MiddleContainer.AddRange(topGap, TextOverlay, Image, Comment, ButtonsOverlay);
			await Body.Add(MiddleContainer);
		}

		public override Task OnInitializing()
		{
			// Styles are applied before the base initializing step continues.
			SetStyles();
			return base.OnInitializing();
		}

		public override async Task OnRendered()
		{
			await base.OnRendered();
			// Sets height equal to the rendered width, making the image square; a 300-wide image
			// gets height 300. This replaces the content-based height set in SetStyles.
			Image.Height(Image.ActualWidth);
		}

		void SetStyles()
		{
			// source: 2,3,MiddleContainer,#MiddleContainer
			MiddleContainer.Margin(top: 50, horizontal: 20).Padding(all: 30, horizontal: 20).BackgroundColor(SolveRioColors.White);
			Icon.Size(50).BorderRadius(5).Margin(right: 10);
			Title.TextColor(SolveRioColors.Black).Font(20);
			Subtitle.TextColor(SolveRioColors.Black).Font(14);
			// Width follows the container, which is what OnRendered later reads as ActualWidth.
			Image.Width(Length.AutoStrategy.Container).Height(Length.AutoStrategy.Content).Margin(all: 20, horizontal: 0).BackgroundColor(SolveRioColors.White);
			Comment.Font(12).Margin(bottom: 20).TextAlignment(Alignment.Middle).Padding(all: 0, horizontal: 20).Light();
			OpenButton.BorderRadius(2).BackgroundColor(SolveRioColors.Light2).Height(40).Width(130).TextColor(SolveRioColors.Black).BoxShadow(0, 0, 5, -5, SolveRioColors.Black);
			// Its right margin of 10 separates it from OpenButton, which is added after it in the
			// row.
			CloseButton.BorderRadius(2).BackgroundColor(SolveRioColors.Turquoise).Margin(right: 10).Height(40).Width(130).TextColor(SolveRioColors.White).BoxShadow(0, 0, 5, -5, SolveRioColors.Black);
			ButtonsOverlay.Css.TextAlignment(Alignment.Middle);
		}

		/// <summary>
		/// Does nothing by default; subclasses override it to react to taps.
		/// </summary>
		protected virtual Task CloseTapped()
		{
			return Task.CompletedTask;
		}

		protected virtual Task OpenTapped()
		{
			return Task.CompletedTask;
		}
	}
}
