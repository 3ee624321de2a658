/*
 * Base for full-screen web pages. Launch reuses the single page instance, resets its history and
 * starting URL, and awaits the first load before moving forward. Navigating sends URLs that match
 * WebHandlers to their handler and records every other URL on a history stack that TapBack walks.
 * A static initializer invokes the static constructors of derived types so their handler
 * registrations exist before a page loads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Domain;
using Olive;
using SolveRio;
using Zebble;
using Zebble.Device;
using Zebble.Mvvm;
using Nav = Zebble.Nav;
using View = Zebble.View;

namespace VM.Pages
{
    internal abstract class WebHostBase : FullScreen
    {
        static bool AlreadyRegisterated;

        static WebHostBase()
        {
            // The flag makes a repeated run of this initializer return without scanning again.
            if (AlreadyRegisterated) return;
            AlreadyRegisterated = true;
            RegisterAllAttempts();

        }

        static void RegisterAllAttempts()
        {
            Assembly.GetExecutingAssembly()
              .GetTypes()
              .Where(t => t.IsA<WebHostBase>())
              .Select(t => t.GetConstructor(BindingFlags.Static | BindingFlags.NonPublic, null, new Type[] { }, new ParameterModifier[] { }))
              .Do(c => c?.Invoke(null, new object[] { }));
        }

        public readonly Bindable<string> Title = new Bindable<string>();
        public readonly Bindable<string> Icon = new Bindable<string>();
        readonly Bindable<string> OriginUrl = new Bindable<string>();
        public readonly Bindable<string> CurrentUrl = new Bindable<string>();
        readonly Stack<string> NavigationStack = new Stack<string>();
        protected bool ForceRefresh = false;
        TaskCompletionSource<bool> Loading;

        public WebHostBase(string pathOrUrl, string title = null)
        {
            // Absolute URLs are used as given, and anything else is expanded into a page URL using
            // the session token and dark-mode flag.
            if (Uri.IsWellFormedUriString(pathOrUrl, UriKind.Absolute)) OriginUrl.Set(pathOrUrl);
            else OriginUrl.Set(UrlDiscovery.GetHybridPageUrl(pathOrUrl, TCAToken, Domain.Session.IsDark));
            Title.Set(title);
        }

        protected static string TCAToken => Domain.UserSession.Current.TCAToken;

        protected static async Task Launch<TPage>(string pathOrUrl = null) where TPage : WebHostBase
        {
            var page = ViewModel.The<TPage>();
            // Completing an earlier pending load with false stops a previous Launch call from
            // moving forward.
            page.Loading?.TrySetResult(false);
            page.Loading = new TaskCompletionSource<bool>();
            page.ForceRefresh = false;
            page.NavigationStack.Clear();
            page.CurrentUrl.Set(pathOrUrl.Or(page.OriginUrl));
            await Nav.WarmUp(Templates.GetOrCreate(page));
            // Both LoadFinished and LoadingError complete with true, so Forward runs even after a
            // load error.
            if (await page.Loading.Task) await page.Forward();
        }

        public Task Navigating(NavigatingEventArgs args)
        {
            // Navigating again to the current URL is ignored unless ForceRefresh requests a
            // reload.
            if (CurrentUrl == args.Url && !ForceRefresh) return Task.CompletedTask;
            ForceRefresh = false;
            Icon.Set("waiting");

            var handler = WebHandlers.Match(args.Url);

            if (handler != null)
            {
                // The web view's own navigation is cancelled, and the handler runs on the thread
                // pool.
                args.Cancel = true;
                return Thread.Pool.Run(() => handler(args.Url));
            }
            else if (NavigationStack.TryPeek() != args.Url)
                NavigationStack.Push(args.Url);

            return Task.CompletedTask;
        }

        public void LoadFinished()
        {
            Icon.Set("repeat");
            Loading.TrySetResult(true);
        }

        public void LoadingError(string x)
        {
            new SolveRioDialogs().Toast("LoadingError : " + x);
            Loading.TrySetResult(true);
        }

        public void TapRefresh() => CurrentUrl.Refresh();

        public async Task CopyLink() => await Thread.UI.Run(() => Microsoft.Maui.ApplicationModel.DataTransfer.Clipboard.SetTextAsync(CurrentUrl));

        public virtual Task TapBack()
        {
            // The top entry is the current page, so it is popped and the entry beneath becomes
            // current; with fewer than two entries, the normal page back navigation is used.
            if (NavigationStack.TryPop(out _) && NavigationStack.TryPeek(out var url))
            {
                CurrentUrl.Set(url);
                return Task.CompletedTask;
            }

            return CanGoBack() ? Back() : Task.CompletedTask;
        }
    }
}
