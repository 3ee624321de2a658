/*
 * Builds the practice screen for one scenario. It shows the scenario picture in a clipping canvas,
 * the person's avatar over the picture, and a floating exit button. The context and person are
 * read from the navigation parameters. During markup setup the views are created and nested. Once
 * the page is initialized, the avatar's size and position are bound to the picture so they follow
 * its layout. Exiting asks for confirmation, stops audio and slides back to the scenarios list.
 */
using System.Threading.Tasks;
using Zebble;
using Zebble.Mvvm;
using VM.Pages;
using static VM.Pages.ScenarioPracticePage;
using Domain;
using SolveRio;
using View = Zebble.View;
using UI;
using FenvoNia;
using System;
using static Domain.Scenarios;
using Olive;
using SkiaSharp;

namespace UI.Pages
{
	[Olive.EscapeGCop("Auto-generated"), Zebble.CacheView]
	[Zebble.Services.Css.SourceCode("Views/Practice/Scenarios/ScenarioPracticePage.zbl")]
	class ScenarioPracticePage : ScrollablePage, ITemplate<VM.Pages.ScenarioPracticePage>
	{
		public VM.Pages.ScenarioPracticePage Model = ViewModel.The<VM.Pages.ScenarioPracticePage>();
		public Canvas ImageContainer = new();
		public SolveRioImage Icon = new();
		public ImageView Avatar = new();

		protected override async Task InitializeFromMarkup()
		{
			await base.InitializeFromMarkup();

			ImageContainer.Id = nameof(ImageContainer);
			ImageContainer.ClipChildren = true;
			ImageContainer.Absolute = true;

			Icon.Id = nameof(Icon);
			Icon.Path = Context.ImageUrl();
			Icon.Wiggle = true;

			// The picture's height follows the page width at 65%, so a 400-wide page gives a
			// 260-high picture.
			Icon.Set(x => x.Style.Height =
			new Length.BindingLengthRequest(Width, a => a * 0.65f));

			Avatar.Id = nameof(Avatar);
			Avatar.Path = Person.ImageUrl();
			Avatar.Absolute = true;

			var floating = new Floating { TopRight = true };
			var fittedSpacer = new FittedSpacer();
			var exitButton = (new SecondaryIconButton { Circle = true })
				.On(x => x.Tapped, ExitTapped);

			await exitButton.Add(new XIcon { ForceLight = true });
			await fittedSpacer.Add(exitButton);
			await ImageContainer.Add(Icon);
			await floating.Add(fittedSpacer);

			await Body.AddRange(new View[] { ImageContainer, Avatar, floating });
		}

		/// <summary>
		/// Both properties read from the navigation parameters on every access instead of storing
		/// the values.
		/// </summary>
		protected static Domain.Scenarios.Context Context => Nav.Param<Domain.Scenarios.Context>("Context");
		protected static Person Person => Nav.Param<Person>("Person");

		public override async Task OnInitialized()
		{
			await base.OnInitialized();

			// x of avatar should point to half of the width of image
			Avatar.Width.BindTo(Icon.Width, x => x / 2);
			// This makes the avatar square.
			Avatar.Height.BindTo(Avatar.Width);
			// Aligns the avatar's bottom edge with the picture's bottom edge. With the picture at
			// Y 0 and 260 high, and the avatar 200 high, the avatar's Y is 0 + 260 - 200 = 60.
			Avatar.Y.BindTo(Icon.Y, Icon.Height, Avatar.Height, (x, y, z) => x + y - z);
			// Aligns the avatar's right edge 10 units inside the picture's right edge. With the
			// picture at X 0 and 400 wide, the avatar is 200 wide and its X is 0 + 400 - 200 - 10
			// = 190.
			Avatar.X.BindTo(Icon.X, Icon.Width, Avatar.Width, (x, y, z) => x + y - z - 10);
		}

		static async Task ExitTapped()
		{
			// If the user declines, the method returns and the audio keeps playing.
			if (!await Dialogs.Current.Confirm("Sure?", "Do you want to quit?")) return;

			AudioContext.Stop();
			await VM.Pages.Scenarios.Launch(PageTransition.SlideBack);
		}
	}
}
