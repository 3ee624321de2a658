// Stand-in for Zebble's CSS engine: finds the generated CssRule classes of the loaded assemblies and applies those that match a view.
namespace Zebble.Services
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;
    using System.Threading.Tasks;

    public static partial class CssEngine
    {
        /// <summary>The platform whose platform-only rules apply (the app runs as its Android build).</summary>
        public static DevicePlatform Platform { get; set; } = DevicePlatform.Android;

        public static View FindParentByType<T>(View view) where T : View => view?.GetAllParents().OfType<T>().FirstOrDefault();
        public static View FindParentById(View view, string id) => view?.GetAllParents().FirstOrDefault(x => x.Id == id);
        public static View FindParentByCssClass(View view, string cssClass) => view?.GetAllParents().FirstOrDefault(x => HasClass(x, cssClass));

        public static bool HasClass(View view, string cssClass)
            => view?.CssClass is string classes && classes.Split(' ', StringSplitOptions.RemoveEmptyEntries).Contains(cssClass);

        sealed class Entry
        {
            public CssRule Rule;
            public Type ViewType;
            public string Type, Id;
            public string[] Classes, Pseudo;
            public int Specificity, Order;
        }

        static readonly object SyncLock = new();
        static Dictionary<string, List<Entry>> index;
        static HashSet<Assembly> scanned = new();

        static CssEngine() => AppDomain.CurrentDomain.AssemblyLoad += (_, _) => { lock (SyncLock) index = null; };

        /// <summary>Reads every CssRule class with a CssSelector attribute in the loaded assemblies, indexed by its selector's last part.</summary>
        static Dictionary<string, List<Entry>> Index
        {
            get
            {
                lock (SyncLock)
                {
                    if (index != null) return index;
                    var result = new Dictionary<string, List<Entry>>();
                    var order = 0;
                    foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies().Where(a => !a.IsDynamic))
                    {
                        Type[] types;
                        try { types = assembly.GetTypes(); }
                        catch (ReflectionTypeLoadException ex) { types = ex.Types.Where(t => t != null).ToArray(); }
                        catch { continue; }

                        foreach (var type in types.Where(t => !t.IsAbstract && typeof(CssRule).IsAssignableFrom(t)))
                        {
                            var attribute = type.GetCustomAttribute<CssSelectorAttribute>();
                            // Platform-only rules are filtered against the settable Platform
                            // property, which starts as Android, whereas Zebble keeps the rules of
                            // the platform the app actually runs on.
                            if (attribute is null || (attribute.Platform.HasValue && attribute.Platform != Platform)) continue;
                            if (type.GetConstructor(Type.EmptyTypes) is null) continue;
                            var entry = Parse(attribute.Selector);
                            entry.Rule = (CssRule)Activator.CreateInstance(type);
                            entry.ViewType = ViewTypeOf(type);
                            entry.Order = order++;
                            var key = entry.Id != null ? "#" + entry.Id : entry.Classes.Any() ? "." + entry.Classes[0] : entry.Type != null ? "T" + entry.Type : "*";
                            if (!result.TryGetValue(key, out var list)) result[key] = list = new();
                            list.Add(entry);
                        }
                    }

                    return index = result;
                }
            }
        }

        static Entry Parse(string selector)
        {
            var parts = (selector ?? "").Split(new[] { ' ', '>' }, StringSplitOptions.RemoveEmptyEntries);
            var last = parts.LastOrDefault() ?? "*";
            var entry = new Entry();
            var classes = new List<string>();
            var pseudo = new List<string>();
            foreach (System.Text.RegularExpressions.Match m in System.Text.RegularExpressions.Regex.Matches(last, @"([#.:]?)([^#.:]+)"))
            {
                var name = m.Groups[2].Value;
                switch (m.Groups[1].Value)
                {
                    case "#": entry.Id = name; break;
                    case ".": classes.Add(name); break;
                    case ":": pseudo.Add(name); break;
                    default: if (name != "*") entry.Type = name; break;
                }
            }

            entry.Classes = classes.ToArray();
            entry.Pseudo = pseudo.ToArray();
            entry.Specificity = parts.Sum(p => p.Count(c => c == '#') * 100 + p.Count(c => c == '.' || c == ':') * 10 + (char.IsLetter(p[0]) ? 1 : 0));
            return entry;
        }

        /// <summary>The type the rule's Apply casts its view to first (the view type the rule was generated for), or null if it casts none.</summary>
        static Type ViewTypeOf(Type rule)
        {
            var apply = rule.GetMethod("Apply", new[] { typeof(View) });
            var il = apply?.GetMethodBody()?.GetILAsByteArray() ?? Array.Empty<byte>();
            var i = Array.FindIndex(il, b => b != 0x00); // after any nop: ldarg.1, castclass (or isinst) <type token>
            try { return i >= 0 && i + 5 < il.Length && il[i] == 0x03 && il[i + 1] is 0x74 or 0x75 ? apply.Module.ResolveType(BitConverter.ToInt32(il, i + 2)) : null; }
            catch (ArgumentException) { return null; }
        }

        static IEnumerable<string> TypeNames(Type type)
        {
            for (var t = type; t != null && t != typeof(object); t = t.BaseType)
            {
                var name = t.Name.Split('`')[0];
                yield return name;
                if (t.DeclaringType != null) yield return t.DeclaringType.Name.Split('`')[0] + "-" + name;
            }
        }

        static bool OwnPartMatches(Entry entry, View view, HashSet<string> typeNames)
        {
            if (entry.Type != null && !typeNames.Contains(entry.Type)) return false;
            if (entry.ViewType?.IsInstanceOfType(view) == false) return false;
            if (entry.Id != null && view.Id != entry.Id) return false;
            if (entry.Classes.Any(c => !HasClass(view, c))) return false;
            var state = (view.PseudoCssState ?? "").Split(' ', StringSplitOptions.RemoveEmptyEntries);
            return entry.Pseudo.All(p => state.Contains(p) || p switch
            {
                "disabled" => !view.Enabled,
                "is-first-item" => view.Parent?.AllChildren.FirstOrDefault() == view,
                "is-last-item" => view.Parent?.AllChildren.LastOrDefault() == view,
                _ => false
            });
        }

        /// <summary>Applies, in order of specificity, every rule whose selector's last part and Matches accept the view.</summary>
        public static void Apply(View view)
        {
            if (view is null) return;
            var all = Index;
            if (all.Count == 0) return;
            var typeNames = new HashSet<string>(TypeNames(view.GetType()));
            var keys = new List<string> { "*" };
            if (!string.IsNullOrEmpty(view.Id)) keys.Add("#" + view.Id);
            keys.AddRange((view.CssClass ?? "").Split(' ', StringSplitOptions.RemoveEmptyEntries).Select(c => "." + c));
            keys.AddRange(typeNames.Select(t => "T" + t));

            var matching = keys.Distinct().SelectMany(k => all.TryGetValue(k, out var list) ? list : Enumerable.Empty<Entry>())
                .Where(e => OwnPartMatches(e, view, typeNames))
                .OrderBy(e => e.Specificity).ThenBy(e => e.Order).ToArray();

            var wasApplying = Stylesheet.ApplyingCss;
            Stylesheet.ApplyingCss = true;
            try
            {
                ApplyAll(view, matching);
            }
            finally { Stylesheet.ApplyingCss = wasApplying; }
        }

        static readonly HashSet<Type> Reported = new();

        /// <summary>Tells (once per rule) that a rule could not be applied; the view keeps its other styles.</summary>
        static void ReportFailure(CssRule rule, View view, Exception ex)
        {
            lock (Reported) if (!Reported.Add(rule.GetType())) return;
            Console.Error.WriteLine($"CSS rule {rule.GetType().Name} failed on {view}: {ex?.Message}");
        }

        static void ApplyAll(View view, IEnumerable<Entry> matching)
        {
            foreach (var entry in matching)
            {
                try
                {
                    if (!entry.Rule.Matches(view)) continue;
                    var task = entry.Rule.Apply(view);
                    if (task?.IsFaulted == true) ReportFailure(entry.Rule, view, task.Exception?.InnerException);
                }
                catch (Exception ex)
                {
                    ReportFailure(entry.Rule, view, ex);
                }
            }
        }
    }

    /// <summary>When the user last touched the screen.</summary>
    public static partial class IdleUITasks
    {
        public static DateTime LatestTouch { get; set; } = DateTime.UtcNow;
    }

    /// <summary>Runs an action on the UI thread every interval until stopped.</summary>
    public partial class Timer
    {
        readonly Func<Task> action;
        readonly TimeSpan interval;
        System.Threading.CancellationTokenSource cancellation;

        public Timer(Func<Task> action, TimeSpan interval) { this.action = action; this.interval = interval; }
        public Timer(Action action, TimeSpan interval) : this(() => { action(); return Task.CompletedTask; }, interval) { }

        public bool IsRunning => cancellation != null;

        public Timer Start()
        {
            Stop();
            var token = (cancellation = new System.Threading.CancellationTokenSource()).Token;
            Task.Run(async () =>
            {
                while (!token.IsCancellationRequested)
                {
                    try { await Task.Delay(interval, token); } catch (TaskCanceledException) { return; }
                    if (!token.IsCancellationRequested) await Zebble.Thread.UI.Run(action);
                }
            });
            return this;
        }

        public void Stop()
        {
            cancellation?.Cancel();
            cancellation = null;
        }
    }
}
