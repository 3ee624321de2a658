namespace UI.Pages
{
    // The pages of the web view models: each shows its model's address in WebHost.
    internal class WebPreferences : WebHost<VM.Pages.WebPreferences> { }

    internal class WebSupport : WebHost<VM.Pages.WebSupport> { }

    internal class WebAccount : WebHost<VM.Pages.WebAccount> { }

    internal class WebStart : WebHost<VM.Pages.WebStart> { }
}
