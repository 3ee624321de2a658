/*
 * Subclasses override these getters to supply the alert's message and icon.
 */
namespace UI.Pages
{
	using Olive;
	using Zebble;

	partial class SimpleAlertModal
	{
		public virtual string SpannableText { get; }
		public virtual string IconName { get; }
	}
}
