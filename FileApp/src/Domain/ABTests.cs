/*
 * Keeps one randomly assigned option per A/B test in the user session, and records which analytics
 * events each test should be reported with. Each public test property calls Get, which returns the
 * session's stored ABTest for that id or creates one. It then calls Track, which sets the title
 * and appends the test to the shared Trackers map under every event name in its target list.
 * Trackables reads that map back for a logged event. AddUserOldTrackers reads the properties of
 * session tests not yet in the map, so their getters register them again.
 */
namespace Domain;

using System.Collections.Concurrent;
using System.Reflection;
using System.Runtime.CompilerServices;
using Olive;

public static class ABTests
{
    /// <summary>
    /// Maps an event name to the tests reported with it. It is shared by every session in the
    /// process, and the shown code only adds to it.
    /// </summary>
    static ConcurrentDictionary<string, ABTest[]> Trackers;

    static ABTests() => Trackers = new();

    static string[] OnboardingTrackTargets => new[]
    {
        "v2_onboarding_register_enter", "v2_onboarding_membership_compare_enter",
        "v2_onboarding_mem_plan_enter", "v2_onboarding_mem_plan_success", "v2_onboarding_mem_plan_continue",
        "v2_onboarding_mem_plan_cancel", "v2_onboarding_mem_plan_failed"
    };

    static string[] PurchaseTrackTargets => new[]
    {
        "purchase_memb_plan_success", "purchase_mem_plan_enter", "purchase_mem_plan_continue",
        "purchase_mem_plan_cancel", "purchase_mem_plan_failed"
    };

    static string[] TimeTrackTargets => new[]
    {
        "time_1st_05", "time_1st_10", "time_1st_15", "time_1st_20",
        "time_1st_30", "time_1day_05", "time_1day_10", "time_1day_15", "time_1day_20", "time_2day_05", "time_2day_10",
        "time_2day_15", "time_2day_20"
    };

    /// <summary>
    /// The onboarding tests track onboarding, purchase and time events; SB01 below tracks only
    /// purchase and time events.
    /// </summary>
    static string[] OBTracksTargets = [.. OnboardingTrackTargets, .. PurchaseTrackTargets, .. TimeTrackTargets];
    static string[] SBTracksTargets = [.. PurchaseTrackTargets, .. TimeTrackTargets];

    public static ABTest OB01 => Get().Track(OBTracksTargets, title: "Accent");

    public static ABTest OB02 => Get().Track(OBTracksTargets, title: "Assesment");

    public static ABTest OB03 => Get().Track(OBTracksTargets, title: "Learn Wizard");

    public static ABTest OB04 => Get().Track(OBTracksTargets, title: "Onboarding Video");

    public static ABTest SB01 => Get("SB01").Track(SBTracksTargets, "Charity");
    public static ABTest SB04 => Get("SB04", null, 3).Track(OBTracksTargets, "Membership choices");

    /// <summary>
    /// CallerMemberName makes the id the calling property's name, e.g. "OB01". The option is drawn
    /// from the first caseNumber letters of "ABC": 2 gives A or B, 3 gives A, B or C. A non-empty
    /// group overrides the draw. GetOrAdd keeps the first draw, so the user sees the same option
    /// for the rest of the session.
    /// </summary>
    static ABTest Get([CallerMemberName] string id = null, string group = null, int caseNumber = 2)
    {
        ABTest Set() =>
            new ABTest
            {
                ID = id,
                Option = group.Or("ABC".Substring(0, caseNumber).PickRandom().ToString())
            };

        return UserSession.Current.ABTests.GetOrAdd(id, Set);
    }

    public static ABTest Track(this ABTest test, string[] eventNames, string title)
    {
        test.Title = title;
        // Each read of a test property appends the test again, so an event's array can hold the
        // same test more than once.
        eventNames.Do(name => Trackers.AddOrUpdate(name, x => [test], (x, y) => y.Concat(test).ToArray()));
        return test;
    }

    /// <summary>
    /// Gives an empty sequence when no test tracks the event.
    /// </summary>
    internal static IEnumerable<ABTest> Trackables(AnalyticsScope scope, string action)
        => Trackers.GetOrDefault(AnalyticsEvent.GetEventName(scope, action)).OrEmpty();

    public static void AddUserOldTrackers()
    {
        void ABTestMappings(string[] tests)
        {
            var abTestProperties = typeof(ABTests)
                .GetProperties(BindingFlags.Public | BindingFlags.Static)
                .Where(prop => prop.PropertyType == typeof(ABTest) && tests.Contains(prop.Name))
                .ToDictionary(prop => prop.Name, prop => prop);

            tests.Do(abtestId =>
            {
                // Reading the static property runs its getter, which goes through Get and Track
                // and so registers the test under its event names.
                if (abTestProperties.TryGetValue(abtestId, out var property))
                    property.GetValue(null)?.GetType().GetProperty("A");
            });
        }

        // The first list holds the tests already registered; the second holds the session tests
        // that the process has not tracked yet.
        var oldAbTestsKeysInTrackers = Trackers.SelectMany(x => x.Value).Distinct().ExceptNull().ToList();
        var oldAbTestsKeysInUserSession = UserSession.Current.ABTests.Values.Except(oldAbTestsKeysInTrackers).Distinct().ToList();

        if (oldAbTestsKeysInUserSession.None())
            return;

        ABTestMappings(oldAbTestsKeysInUserSession.Select(x => x.ID).ToArray());
    }

}
