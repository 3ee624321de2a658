/*
 * Empty partial stylesheet class whose constructor takes no arguments and does nothing.
 */
using UI;
using Olive;
using Zebble;
using Zebble.Device;

namespace UI
{
	[EscapeGCop("Auto-generated")]
	public partial class CssStyles
	{
		public CssStyles() { }
	}
}
