namespace UI.Pages
{
    using Zebble;

    [Zebble.CacheViewAttribute]
    [Olive.EscapeGCopAttribute("Auto-generated")]
    [Zebble.Services.Css.SourceCodeAttribute("Views/Misc/Friends.zbl")]
    partial class Friends : ScrollableNavBarPage, Zebble.ITemplate<VM.Pages.Friends>
    {
    }
}
