namespace UI.Pages
{
    using Zebble;

    [Zebble.CacheViewAttribute]
    [Olive.EscapeGCopAttribute("Auto-generated")]
    [Zebble.Services.Css.SourceCodeAttribute("Views/Misc/ChromeExtension.zbl")]
    partial class ChromeExtension : MatchedScrollableNavBarPage, Zebble.ITemplate<VM.Pages.ChromeExtension>
    {
    }
}
