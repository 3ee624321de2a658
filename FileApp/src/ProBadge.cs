/*
 * A "Pro" image pinned to the parent's top-right corner. It is hidden when the session has Pro or
 * when Required is false.
 */
using System.Threading.Tasks;
using Zebble;
using Zebble.Billing;

namespace Zebble;

class ProBadge : ImageView
{
	public bool Required { get => required; set { required = value; SetIgnored(); } } bool required = true;

	public ProBadge() : base()
	{
		this.Absolute().Path("Images/Pro.png").Size(45);
		SetIgnored();
	}

	void SetIgnored()
	{
		if (IsDisposing) return;
		this.Bind("Ignored", () => Domain.Session.Pro, x => x || !required);
	}

	public override async Task OnPreRender()
	{
		await base.OnPreRender();

		// X follows the parent's width, e.g. 300 − 45 − 5 = 250 for a 45-wide badge with a 5 right
		// margin.
		X.BindTo(Parent.Width, x => x - ActualWidth - Margin.Right.CurrentValue);
		Y.Set(0 + Margin.Top.CurrentValue);
	}
}
