namespace UI.Pages;

partial class EarnHearts 
{
	public partial class HeartsItem {}
}
