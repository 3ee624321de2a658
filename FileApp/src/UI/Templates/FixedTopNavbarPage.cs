/*
 * Page template that places a fixed strip between the nav bar and the scrolling body inside the
 * safe area, and keeps their positions bound to each other's sizes.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Zebble;

namespace UI.Templates
{
	public class FixedTopNavbarPage : Default
	{
		public Stack FixedContainer = new Stack { Id = "FixedContainer" };

		protected override async Task AddViews()
		{
			await Add(SafeAreaContainer);
			await SafeAreaContainer.Add(NavBar);
			await SafeAreaContainer.Add(FixedContainer);
			await SafeAreaContainer.Add(BodyScroller);
			await BodyScroller.Add(Body);
		}

		public override async Task OnPreRender()
		{
			CorrectRootWidth();

			await base.OnPreRender();

			FixedContainer.Y.BindTo(SafeAreaContainer.Padding.Top, NavBar.Height, lens => lens.Sum());

			BodyScroller.Y.Clear();
			BodyScroller.Y.BindTo(FixedContainer.Y, FixedContainer.Height, lens => lens.Sum());

			// Example: safe area 800 high, paddings 40 and 20, nav bar 60, fixed strip 100 and
			// tabs 50 give a body height of 530.
			BodyScroller.Height.BindTo(
				SafeAreaContainer.Height,
				SafeAreaContainer.Padding.Top,
				SafeAreaContainer.Padding.Bottom,
				NavBar.Height,
				FixedContainer.Height,
				Tabs.Height,
				 lens => lens[0] - lens.Skip(1).Sum());
		}

		public override Color BackgroundColor
		{
			get => base.BackgroundColor;
			set => SafeAreaContainer.BackgroundColor = base.BackgroundColor = value;
		}
	}
}
