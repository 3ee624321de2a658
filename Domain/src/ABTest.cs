/*
 * Turns A/B test assignments and analytics calls into named events with string parameters. An
 * AnalyticsStage holds shared flags and an optional user predicate, and it hands out
 * AnalyticsScope values. A scope's GetEvent checks both predicates and builds the event through
 * AnalyticsEvent.Create. For JustOnce stages it then drops the event when the user's
 * recorded-events string already holds the same name. ABTest values come from a pipe-separated
 * "ID:Option" string, and a test passed as a track adds its ID and option to the event name.
 */
using Olive;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Domain
{
    public class ABTest
    {
        /// <summary>
        /// Deserialize fills only ID and Option; Title stays null.
        /// </summary>
        public string ID, Title, Option;

        /// <summary>
        /// The comparison is exact and case-sensitive, so an option of "a" matches none of A, B or
        /// C.
        /// </summary>
        public bool A => Option == "A";
        public bool B => Option == "B";
        public bool C => Option == "C";

        public static List<ABTest> Deserialize(string text)
        {
            // Example: "exp1:A|exp2:B" gives two tests. A piece with no colon or with more than
            // one, such as "x" or "a:b:c", is dropped. Null text gives an empty list.
            return text.OrEmpty().Split("|").Select(x => x.Split(':')).Where(x => x.Length == 2)
                .Select(x => new ABTest { ID = x.First(), Option = x.Last() }).ToList();
        }
    };

    public struct AnalyticsEvent
    {
        public string Name { get; private set; }

        /// <summary>
        /// hello_world_how_are_you --> hwhay
        /// </summary>
        public string AbbreviationName => Name.Split('_').Select(part => part[0]).ToString("");

        public Dictionary<string, string> Parameters { get; private set; }

        /// <summary>
        /// A custom_name, when given, replaces the derived name entirely, but both go through the
        /// same 40-character cut: a 52-character name keeps its first 40 characters.
        /// </summary>
        public static AnalyticsEvent Create(AnalyticsScope scope, string action, object @params, ABTest track, string custom_name = null)
        {
            var name = custom_name ?? GetEventName(scope, action, track);
            if (name.Length > 40) name = name.Substring(0, 40);

            var parameters = ParseValues(@params);
            return new AnalyticsEvent { Name = name, Parameters = parameters };
        }

        /// <summary>
        /// Without a track the name comes from the scope's ToString, which uses the stage's Name.
        /// With a track it uses ToTrackString, which uses the stage's TrackName, followed by the
        /// test ID and option in lower case.
        /// </summary>
        public static string GetEventName(AnalyticsScope scope, string action, ABTest track = null)
        {
            if (track is null) return Normalize(scope + " " + action);
            return Normalize(scope.ToTrackString() + " " + action + " " + track.ID.ToLowerOrEmpty() + " " + track.Option.ToLowerOrEmpty());
        }

        static string Normalize(string value) => value.ToPascalCaseId()
               .ToSnakeCase().Replace(" ", "");

        #region ParseValues

        /// <summary>
        /// A Dictionary&lt;string, string&gt; is returned as the same instance, with keys left as
        /// they are. A string is read as "key=value" pairs separated by pipes: "a=1|b=2|a=3|a=1"
        /// gives a → "1+3" and b → "2". Keys are normalized like event names, and pieces without
        /// exactly one "=" are dropped. Any other object yields its public instance properties and
        /// fields; a member whose read throws is left out, and a null member value is stored as
        /// null. Null gives an empty dictionary.
        /// </summary>
        static Dictionary<string, string> ParseValues(object value)
        {// Performance sensitive function. Note the optimisation around is string
            if (value is Dictionary<string, string> p) return p;

            p = new Dictionary<string, string>();

            if (value is string str)
            {
                var groups = str.Split("|").Trim().Select(c => c.Split('='))
                      .Where(v => v.Length == 2)
                      .GroupBy(v => v.First());

                foreach (var group in groups)
                    p[Normalize(group.Key)] = group.Select(v => v.Last()).Distinct().ToString("+");
            }
            else if (value is not null)
                foreach (var property in value.GetType().GetPropertiesAndFields(BindingFlags.Instance | BindingFlags.Public))
                    try
                    {
                        p[Normalize(property.Name)] = property.GetValue(value)?.ToString();
                    }
                    catch { }

            return p;
        }
        #endregion

        static readonly string[] ReservedKeywords = new[] { "firebase_", "google_", "ga_" };
    }

    public readonly partial struct AnalyticsScope
    {
        /// <summary>
        /// Held by value in each scope, so a scope keeps the stage's flags and predicate as they
        /// were when it was created.
        /// </summary>
        public readonly AnalyticsStage Stage;
        internal readonly string Name;
        /// <summary>
        /// A scope-level filter checked after the stage's own predicate; null means no filter.
        /// </summary>
        readonly Func<User, bool> Predicate;

        public AnalyticsScope(AnalyticsStage stage, string name, Func<User, bool> predicate = null)
        {
            Stage = stage;
            Name = name;
            Predicate = predicate;
        }

        /// <summary>
        /// The predicates run before the event is built. The JustOnce lookup uses the final,
        /// possibly truncated, name, so the recorded string must hold names in that same form.
        /// </summary>
        public AnalyticsEvent? GetEvent(User user, string action, object @params = null, ABTest track = null, string custom_name = null)
        {
            if (ShouldBeSkipped(user)) return null;

            var @event = AnalyticsEvent.Create(this, action, @params, track, custom_name);

            if (!Stage.JustOnce) return @event;

            if (IsAlreadyRecorded(user, @event)) return null;

            return @event;
        }

        /// <summary>
        /// Recorded names are pipe-separated. If reading or splitting throws, the event counts as
        /// recorded and GetEvent returns null.
        /// </summary>
        bool IsAlreadyRecorded(User user, AnalyticsEvent @event)
        {
            try
            {
                return user.RecordedEventsString.OrEmpty().Split("|").Contains(@event.Name);
            }
            catch
            {
                return true;
            }
        }

        bool ShouldBeSkipped(User user)
        {
            // Only an explicit false skips the user: a missing predicate yields null, which is not
            // equal to false.
            if (Stage.Predicate?.Invoke(user) == false) return true;
            if (Predicate?.Invoke(user) == false) return true;
            return false;
        }

        public override string ToString() => $"{Stage} {Name}";

        /// <summary>
        /// Joins Scope and Stage into a single string. Eg: "Learn Person"
        /// </summary>
        public string ToTrackString() => Stage.TrackName + " " + Name;
    }
    public readonly partial struct AnalyticsStage
    {
        public readonly string Name, TrackName;
        public readonly Func<User, bool> Predicate;
        public readonly bool JustOnce, BigQueryLog, UserActionLog, Personalize, CustomName, BasicParams;

        public AnalyticsStage(string name, Func<User, bool> predicate = null, bool justOnce = false, bool bigQueryLog = false, bool userActionLog = false, string trackName = null,
            bool personalize = false, bool custom_name = false, bool basic_params = false, string abbreviation = null)
        {
            Name = name;
            // TrackName defaults to the abbreviation, else to Name, when not supplied.
            TrackName = trackName.Or(abbreviation).Or(name);
            Personalize = personalize;
            CustomName = custom_name;
            BasicParams = basic_params;
            Predicate = predicate;
            JustOnce = justOnce;
            BigQueryLog = bigQueryLog;
            UserActionLog = userActionLog;
        }

        /// <summary>
        /// Indexer shorthand: stage["Name"] makes a scope with no extra predicate.
        /// </summary>
        public AnalyticsScope this[string name] => CreateScope(name, predicate: null);

        /// <summary>
        /// The scope name comes from the type's name, turned from PascalCase into literal words.
        /// </summary>
        public AnalyticsScope CreateScope<T>(Func<User, bool> predicate = null) => CreateScope(typeof(T).Name.ToLiteralFromPascalCase(), predicate);

        public AnalyticsScope CreateScope(string name, Func<User, bool> predicate = null) => new AnalyticsScope(this, name, predicate);

        public override string ToString() => Name;
    }
}
