/*
 * Times visits to tracked pages (Challenge, Discover) and records them as analytics events.
 * NavigationChanged is the entry point: it filters out pop-up transitions, records "In", then
 * either starts timing a tracked page or closes the running one. Current holds the page being
 * timed and its UTC entry time, and it is shared by all methods. Each timed visit becomes a
 * PageEntered event followed by a PageExited event with its duration.
 */
using Microsoft.Extensions.Logging;
using Olive;
using System;
using System.Collections.Generic;
using System.Linq;
using UI.Pages;
using Zebble;

namespace Domain;

public static class NavigationAnalyticsHelper
{
    static readonly ILogger Logger = Log.For(typeof(NavigationAnalyticsHelper));
    static readonly AnalyticsStage Navigation = Analytics.Navigation;

    static readonly Dictionary<Type, AnalyticsScope> Scopes = new();
    static (Type, DateTime)? Current;

    static NavigationAnalyticsHelper()
    {
        Scopes.Add(typeof(Challenge), Navigation["Challenge"]);
        Scopes.Add(typeof(Discover), Navigation["Discover"]);
    }

    public static void NavigationChanged(NavigationEventArgs args)
    {
        var to = args.To;
        if (to == null) return;

        // Closing a pop-up back to the page that hosts it is not a navigation, so the host page
        // keeps its running timer.
        if (args.From is PopUp pu && pu.HostPage == to) return;

        Type forType;
        forType = to.GetType();

        // When a pop-up opens over its host, it is counted as its first generic argument type; a
        // pop-up type with no generic arguments is not recorded.
        if (to is PopUp popup && args.From == popup.HostPage)
        {
            forType = popup.GetType().GetGenericArguments().FirstOrDefault();
            if (forType == null) return;

            if (forType.IsA<SolveRioDialog<object>>()) return;
        }

        Analytics.Record("In");
        if (Scopes.ContainsKey(forType))
            DoLog(forType);
        else
            OnPageExited();
    }

    private static void DoLog(Type type)
    {
        // Navigating to the page already being timed does nothing, so the original entry time is
        // kept.
        if (type == Current?.Item1) return;

        try
        {
            OnPageExited();
            OnPageEntered(type);
        }
        catch (Exception ex)
        {
            Logger.Error(ex, "Page: " + type.Name);
        }
    }

    private static void OnPageEntered(Type pageType)
    {
        Analytics.Record(Scopes[pageType], "PageEntered");
        Current = (pageType, DateTime.UtcNow);
    }

    private static void OnPageExited()
    {
        if (!Current.HasValue)
            return;

        try
        {
            // For example, a page entered 42.5 seconds earlier is recorded with DurationSeconds =
            // 42.5.
            var duration = DateTime.UtcNow - Current.Value.Item2;
            // A zero-length visit records nothing, but the finally block still clears Current.
            if (duration.TotalSeconds == 0) return;

            Analytics.Record(Scopes[Current.Value.Item1], "PageExited", new { DurationSeconds = duration.TotalSeconds });
        }
        finally
        {
            Current = null;
        }
    }
}
