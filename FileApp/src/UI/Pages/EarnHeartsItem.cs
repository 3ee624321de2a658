namespace UI.Pages;

partial class EarnHearts
{
	partial class HeartsItem {}
}
