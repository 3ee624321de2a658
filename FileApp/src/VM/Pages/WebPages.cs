using System.Threading.Tasks;

namespace VM.Pages
{
    /// <summary>The web version of Preferences, shown by the drawer in hybrid mode.</summary>
    internal class WebPreferences : WebHostBase
    {
        public WebPreferences() : base("preferences", "Preferences") { }

        public static Task Launch() => Launch<WebPreferences>();
    }

    /// <summary>The web version of the support options, shown by the drawer in hybrid mode.</summary>
    internal class WebSupport : WebHostBase
    {
        public WebSupport() : base("support", "Support") { }

        public static Task Launch() => Launch<WebSupport>();
    }

    /// <summary>The web version of the account settings, shown by the drawer in hybrid mode.</summary>
    internal class WebAccount : WebHostBase
    {
        public WebAccount() : base("account", "Account settings") { }

        public static Task Launch() => Launch<WebAccount>();
    }

    /// <summary>The web onboarding; a null path opens its first page.</summary>
    internal class WebStart : WebHostBase
    {
        public WebStart() : base("start") { }

        public static Task Launch(string pathOrUrl) => Launch<WebStart>(pathOrUrl);
    }
}
