namespace UI.Pages
{
    using Zebble;

    [Zebble.CacheViewAttribute]
    [Olive.EscapeGCopAttribute("Auto-generated")]
    [Zebble.Services.Css.SourceCodeAttribute("Views/Misc/EmbeddedBrowserPopUp.zbl")]
    partial class EmbeddedBrowserPopUp : BaseMatchedPopUp, Zebble.ITemplate<VM.Pages.EmbeddedBrowserPopUp>
    {
    }
}
