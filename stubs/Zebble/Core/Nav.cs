// Stand-in for Zebble's Nav: a real page stack (Go, Forward, Back, pop-ups with results, params) shown under View.Root.
namespace Zebble
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;
    using System.Threading.Tasks;
    using Olive;

    public partial class NavigationEventArgs : EventArgs
    {
        public NavigationEventArgs() { }
        public NavigationEventArgs(Page from, Page to) { From = from; To = to; }
        public Page From { get; }
        public Page To { get; }
        public bool Cancel { get; set; }
    }

    public partial class HardwareBackEventArgs : EventArgs
    {
        public bool Cancel { get; set; }
    }

    public static partial class Nav
    {
        static readonly Dictionary<Type, Page> Cache = new();

        /// <summary>The pages under the current one, the latest on top (Back returns to it).</summary>
        public static PageStack Stack { get; } = new();

        /// <summary>The back stack of pages.</summary>
        public class PageStack : Stack<Page>
        {
            public Page TryPeek() => Count > 0 ? Peek() : null;
        }

        static ConcurrentList<PopUp> PopUps { get; } = new();

        public static Page CurrentPage { get; private set; }

        /// <summary>The current full page: the one under any pop-up.</summary>
        public static Page CurrentHostPage => CurrentPage is PopUp p ? p.HostPage : CurrentPage;

        public static readonly AsyncEvent<NavigationEventArgs> Navigating = new();
        public static readonly AsyncEvent<NavigationEventArgs> NavigationAnimationStarted = new();
        public static readonly AsyncEvent<NavigationEventArgs> Navigated = new();
        public static readonly AsyncEvent<HardwareBackEventArgs> HardwareBack = new();

        public static bool CanGoBack() => Stack.Any();

        /// <summary>The page being added to the screen: while it initialises, Param reads its parameters.</summary>
        static Page Showing;

        public static T Param<T>(string key)
        {
            var shown = Showing ?? CurrentPage;
            var page = shown is PopUp p ? p.GetView() as Page ?? p : shown;
            if (page?.NavParams is null || !page.NavParams.TryGetValue(key, out var value) || value is null) return default;
            if (value is T t) return t;
            try { return (T)Convert.ChangeType(value, Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T)); }
            catch { return default; }
        }

        static Dictionary<string, object> ToParams(object navParams)
        {
            if (navParams is null) return new();
            if (navParams is IDictionary<string, object> d) return new(d);
            return navParams.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .ToDictionary(p => p.Name, p => p.GetValue(navParams));
        }

        static TPage Create<TPage>() where TPage : Page
        {
            if (typeof(TPage).GetCustomAttribute<CacheViewAttribute>(true) != null && Cache.TryGetValue(typeof(TPage), out var cached) && !cached.IsDisposed)
                return (TPage)cached;
            var page = Activator.CreateInstance<TPage>();
            if (typeof(TPage).GetCustomAttribute<CacheViewAttribute>(true) != null) Cache[typeof(TPage)] = page;
            return page;
        }

        public static void DisposeCache(Type pageType) => Cache.Remove(pageType);
        public static void DisposeCache() => Cache.Clear();

        /// <summary>Initializes a page ahead of showing it.</summary>
        public static Task WarmUp(Page page) => page?.Initialize() ?? Task.CompletedTask;

        public static async Task<TPage> Go<TPage>(object navParams = null, PageTransition pageTransition = PageTransition.Fade) where TPage : Page
        {
            var page = Create<TPage>();
            await Go(page, navParams, pageTransition);
            return page;
        }

        /// <summary>Shows the page and clears the back stack.</summary>
        public static async Task<Page> Go(Page page, object navParams = null, PageTransition transition = PageTransition.Fade, bool addToStack = false)
        {
            await HideAllPopUps();
            var from = CurrentPage;
            if (!await Show(page, navParams, transition)) return from;
            if (addToStack && from != null) Stack.Push(from);
            else { foreach (var old in Stack.Where(x => x != page).ToArray()) DisposeIfNotCached(old); Stack.Clear(); }
            if (!addToStack && from != null && from != page) DisposeIfNotCached(from);
            return page;
        }

        public static async Task<TPage> Forward<TPage>(object navParams = null, PageTransition transition = PageTransition.SlideForward) where TPage : Page
        {
            var page = Create<TPage>();
            await Forward(page, navParams, transition);
            return page;
        }

        /// <summary>Shows the page and keeps the current one on the back stack.</summary>
        public static async Task<Page> Forward(Page page, object navParams = null, PageTransition transition = PageTransition.SlideForward)
        {
            await HideAllPopUps();
            var from = CurrentPage;
            if (await Show(page, navParams, transition) && from != null) Stack.Push(from);
            return page;
        }

        public static async Task Back(PageTransition transition = PageTransition.SlideBack)
        {
            if (PopUps.Any()) { await HidePopUp(); return; }
            if (!Stack.TryPeek(out var previous)) return;
            var from = CurrentPage;
            if (!await Show(previous, null, transition, keepParams: true)) return;
            Stack.Pop();
            if (from != null) DisposeIfNotCached(from);
        }

        /// <summary>Goes back to the latest page of the given type on the stack, or shows a new one when there is none.</summary>
        public static Task GoBack<TPage>(PageTransition transition = PageTransition.SlideBack) where TPage : Page => GoBack<TPage>(null, transition);

        /// <summary>Goes back to the latest page of the type, giving it the new navigation parameters (when any).</summary>
        public static async Task GoBack<TPage>(object navParams, PageTransition transition = PageTransition.SlideBack) where TPage : Page
        {
            if (!Stack.Any(x => x is TPage)) { await Go<TPage>(navParams, transition); return; }
            if (navParams != null) Stack.OfType<TPage>().First().NavParams = ToParams(navParams);
            while (Stack.TryPeek(out var top) && top is not TPage) DisposeIfNotCached(Stack.Pop());
            await Back(transition);
        }

        /// <summary>Shows the current page again as a new instance of its type with the same params.</summary>
        public static async Task Reload()
        {
            var current = CurrentHostPage;
            if (current is null) return;
            var page = (Page)Activator.CreateInstance(current.GetType());
            page.NavParams = new(current.NavParams);
            Cache.Remove(current.GetType());
            await HideAllPopUps();
            if (await Show(page, null, PageTransition.None, keepParams: true)) DisposeIfNotCached(current);
        }

        /// <summary>Handles the phone's back key: raises HardwareBack, then goes back unless a handler cancelled.</summary>
        public static async Task<bool> OnHardwareBack()
        {
            var args = new HardwareBackEventArgs();
            await HardwareBack.Raise(args);
            if (args.Cancel) return true;
            if (!PopUps.Any() && !CanGoBack()) return false;
            await Back();
            return true;
        }

        public static async Task<TPage> ShowPopUp<TPage>(object navParams = null, PageTransition transition = PageTransition.DropDown) where TPage : Page
        {
            var page = Create<TPage>();
            await ShowPopUp(page, navParams, transition);
            return page;
        }

        public static Task<TResult> ShowPopUp<TPage, TResult>(object navParams = null, PageTransition transition = PageTransition.DropDown) where TPage : Page
            => ShowPopUp<TPage, TResult>(Create<TPage>(), navParams, transition);

        /// <summary>Shows the pop-up and completes with the result given to HidePopUp.</summary>
        public static async Task<TResult> ShowPopUp<TPage, TResult>(TPage page, object navParams = null, PageTransition transition = PageTransition.DropDown) where TPage : Page
        {
            var popUp = await ShowPopUp(page, navParams, transition);
            var result = await popUp.Result.Task;
            return result is TResult r ? r : default;
        }

        public static async Task<PopUp> ShowPopUp(Page page, object navParams = null, PageTransition transition = PageTransition.DropDown)
        {
            var host = CurrentHostPage;
            var popUp = (PopUp)Activator.CreateInstance(typeof(PopUp<>).MakeGenericType(page.GetType()), page);
            popUp.HostPage = host;
            popUp.NavParams = ToParams(navParams);
            page.NavParams = popUp.NavParams;
            await popUp.Add(page);
            if (!await Show(popUp, null, transition, keepParams: true, replace: false)) return popUp;
            PopUps.Add(popUp);
            return popUp;
        }

        public static Task HidePopUp() => HidePopUp<object>(null);


        /// <summary>Hides the top pop-up, giving the result to whoever awaits it.</summary>
        public static async Task HidePopUp<TResult>(TResult result = default)
        {
            var popUp = PopUps.LastOrDefault();
            if (popUp is null) return;
            var under = PopUps.Count > 1 ? PopUps[PopUps.Count - 2] : (Page)popUp.HostPage;
            var args = new NavigationEventArgs(popUp, under);
            await Navigating.Raise(args);
            PopUps.Remove(popUp);
            await Root.Remove(popUp);
            CurrentPage = under;
            await NavigationAnimationStarted.Raise(args);
            await Navigated.Raise(args);
            popUp.Result.TrySetResult(result);
        }

        static async Task HideAllPopUps()
        {
            while (PopUps.Any()) await HidePopUp();
        }

        static View Root => View.Root;

        static void DisposeIfNotCached(Page page)
        {
            if (page is null || Cache.ContainsValue(page) || Stack.Contains(page) || page == CurrentPage) return;
            page.Dispose();
        }

        /// <summary>Puts the page under View.Root in place of the current one, running the lifecycle and the navigation events.</summary>
        static async Task<bool> Show(Page page, object navParams, PageTransition transition, bool keepParams = false, bool replace = true)
        {
            if (page is null) return false;
            if (!keepParams) page.NavParams = ToParams(navParams);
            page.Transition = transition;
            var from = CurrentPage;
            var args = new NavigationEventArgs(from, page);
            await Navigating.Raise(args);
            if (args.Cancel) return false;

            var revisiting = page.IsShown;
            var before = Showing;
            Showing = page;
            try { if (page.parent != Root) await Root.Add(page); } finally { Showing = before; }
            if (replace)
                foreach (var shown in Root.AllChildren.OfType<Page>().Where(x => x != page).ToArray())
                    await Root.RemoveWithoutDispose(shown);
            CurrentPage = page;
            if (replace && from != null && from != page && from is not PopUp) await from.OnExiting.Raise();
            await NavigationAnimationStarted.Raise(args);
            await page.RaiseShownRecursively();
            if (revisiting) await page.OnRevisiting.Raise();
            await Navigated.Raise(args);
            return true;
        }
    }
}
