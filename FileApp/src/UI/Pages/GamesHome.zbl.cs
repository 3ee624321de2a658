/*
 * Builds the cached Word Games page by adding one game box to the body for each game from
 * Domain.Game.All, in that order.
 */
namespace UI.Pages
{
	using UI.Modules;
	using Zebble;
	using System;
	using System.Linq;
	using System.Threading.Tasks;
	using UI.Templates;

	[EscapeGCop("Auto-generated")]
	[CacheView]
	public class GamesHome : Default
	{
		protected override async Task InitializeFromMarkup()
		{
			await base.InitializeFromMarkup();

			Title = "Word Games";

			foreach (var item in Domain.Game.All())
			{
				var view = new GameBox() { Game = item };
				await Body.Add(view);
			}
		}
	}
}
