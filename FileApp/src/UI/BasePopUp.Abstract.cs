/*
 * Base for pop-up pages, each of which must implement TapClose.
 */
using System.Threading.Tasks;

namespace UI;

abstract class BasePopUp : BasePage
{
	public abstract Task TapClose();
}
