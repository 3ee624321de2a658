/*
 * Routes incoming app links to pages. A name containing "custom-list" imports a shared word list;
 * any other name is looked up in a table of handlers, and unknown names are ignored. Every handler
 * sends unregistered users to the start page. Importing a list needs a registered pro user. It
 * fetches the list from the API, rejects a name the user already has, queues uncertain words for
 * learning, stores the list and opens it.
 */
namespace UI.Services
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using Domain;
    using Olive;
    using Zebble;
    using Zebble.AppLinks;
    using Zebble.Billing;
    using SolveRio;

    class AppLinkInterceptor
    {
        /// <summary>
        /// Keys are compared ignoring case, so "Friend" and "friend" reach the same handler. Each
        /// handler gets the link's value, but only AcceptFriendCode uses it.
        /// </summary>
        static readonly Dictionary<string, Func<string, Task>> Interceptors = new(StringComparer.OrdinalIgnoreCase)
        {
            ["friend"] = AcceptFriendCode,
            ["my-account"] = LaunchMyAccountPage,
            ["continue"] = LaunchLearningPage,
            ["login"] = LaunchStartPage,
            ["settings"] = LaunchMainMenu,
            ["personalization"] = LaunchPersonalization,
            ["promote"] = LaunchMembership,
            ["chat"] = LaunchFriendsPage,
            ["scenarios"] = LaunchScenarios,
            ["discover"] = LaunchDiscover
        };

        static User User => UserSession.Current;

        public static async Task Intercept(Data data)
        {
            // This is checked before the table because a custom-list link carries its parameters
            // inside the name, so it can only match by substring, not by exact key.
            if (data.Name.Contains("custom-list"))
            {
                await LaunchCustomList(data);
                return;
            }

            // An unknown name returns without navigating anywhere.
            if (!Interceptors.ContainsKey(data.Name)) return;
            await Interceptors[data.Name](data.Value);
        }

        static Task AcceptFriendCode(string code)
        {
            if (UserSession.IsRegistered())
                return Pages.AddFriendPage.AcceptFriendCode(code);
            return VM.Pages.Start.Launch();
        }

        static Task LaunchLearningPage(string a)
        {
            if (UserSession.IsRegistered())
                return VM.StartUp.GoHome();
            return VM.Pages.Start.Launch();
        }

        static Task LaunchMyAccountPage(string a)
        {
            if (UserSession.IsRegistered())
                return VM.Pages.Home.Launch();
            return VM.Pages.Start.Launch();
        }

        static Task LaunchFriendsPage(string a)
        {
            if (UserSession.IsRegistered())
                return VM.Pages.Friends.Launch();
            return VM.Pages.Start.Launch();
        }

        static Task LaunchStartPage(string a)
        {
            if (UserSession.IsRegistered())
                return VM.StartUp.GoHome();
            return VM.Pages.Start.Launch();
        }

        static Task LaunchMainMenu(string a)
        {
            if (UserSession.IsRegistered())
                return VM.Pages.Preferences.Launch();
            return VM.Pages.Start.Launch();
        }

        static Task LaunchPersonalization(string a)
        {
            if (UserSession.IsRegistered())
                return VM.Pages.MyAccount.Launch();
            return VM.Pages.Start.Launch();
        }

        static Task LaunchMembership(string a)
        {
            if (UserSession.IsRegistered())
            {
                // Users who already have pro are sent home; the others get the membership page,
                // launched with the argument "DeepLinks".
                if (BillingContext.Current.HasPro())
                    return VM.StartUp.GoHome();
                return VM.Pages.Membership.Launch("DeepLinks");
            }

            return VM.Pages.Start.Launch();
        }

        static Task LaunchScenarios(string a)
        {
            if (UserSession.IsRegistered())
                return VM.Pages.Scenarios.Launch();
            return VM.Pages.Start.Launch();
        }

        static Task LaunchDiscover(string a)
        {
            if (UserSession.IsRegistered())
                return VM.Pages.Discover.Launch();
            return VM.Pages.Start.Launch();
        }

        static async Task LaunchCustomList(Data data)
        {
            if (!UserSession.IsRegistered())
            {
                await VM.Pages.Start.Launch();
                return;
            }

            if (!BillingContext.Current.HasPro())
            {
                await VM.Pages.WordsList.ShowProPopUp();
                return;
            }

            // The list is stored on the user before its subject page opens.
            var list = await CreateCustomList(data);
            await AddCustomList(list);
            await VM.Pages.WordsList.LaunchBySubject(list.GetSubject());
        }

        static async Task<CustomWordList> CreateCustomList(Data data)
        {
            // For a name such as "custom-list?handle=abc&customList=Verbs", the handle is the text
            // between "handle=" and the next "&", giving "abc".
            var handle = data.Name.Substring("handle=", "&");
            // The list name is everything after "customList=", which gives "Verbs" in the same
            // example.
            var name = data.Name.Substring(data.Name.IndexOf("customList=", StringComparison.Ordinal)).Remove("customList=");
            // A null URL becomes an empty string, and the response cache is refused so the list is
            // fetched from the server.
            return await BaseApi.Get<CustomWordList>(UrlDiscovery.GetCustomListUrl(handle, name) ?? string.Empty, ApiResponseCache.Refuse);
        }

        static async Task AddCustomList(CustomWordList list)
        {
            // Duplicates are found by name alone, using an exact, case-sensitive match.
            if (User.CustomSenseLists.Any(x => x.Name == list.Name))
            {
                await VM.Pages.WordsList.ShowDuplicateListPopUp();
                return;
            }

            // Only words that the knowledge store reports as uncertain are queued for learning;
            // the others are left as they are.
            list.WordsSense.Values.Where(UserSession.Knowledge.IsUncertain)
                .Do(x => UserSession.Knowledge.AddToLearn(x));

            User.CustomSenseLists.Add(list);
        }
    }
}
