/*
 * Adds runtime behaviour to the modal layout: the title is translated after rendering, SetIcon
 * picks a theme-coloured icon, and closing hides the popup before running the overridable OnClosed
 * hook.
 */
namespace UI.Pages
{
	using System;
	using System.Threading.Tasks;
	using Olive;
	using Zebble;

	public partial class BaseModal
	{
		public override async Task OnRendered()
		{
			await base.OnRendered();
			
			Title.Value = Domain.UITranslations.Translate(Title.Value);
		}

		public void SetIcon(string iconName)
		{
			var dark=Domain.Session.IsDark;
			// Dark sessions load from Images/Icons/white, others from black: SetIcon("star") in
			// dark mode gives Images/Icons/white/star.png.
			IconImage.Path="Images/Icons/"+(dark ? "white" : "black")+"/"+iconName+".png";
			// The icon starts at width 0, so it stays hidden until this width is set.
			IconImage.Set(x=>x.Style.Width(25));
		}
		protected virtual Task OnClosed() => Task.CompletedTask;

		protected virtual async Task CloseTouched()
		{
			// The popup is hidden first, so OnClosed overrides run after it is gone.
			await Nav.HidePopUp(false);
			await OnClosed();
		}

	}
}
