// Does the phone's part for the app: starts the server stand-in, MainApplication and the launcher
// activity as Android would, shows the screen as text and passes on the user's taps and typing.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using Android.App;
using Android.Runtime;
using Zebble;

namespace Host
{
    public sealed class Phone : IAsyncDisposable
    {
        const string AppAssembly = "FileApp", ApplicationType = "Android.MainApplication", LauncherType = "Android.MainActivity";
        static readonly TimeSpan StartTimeout = TimeSpan.FromSeconds(60), StepTimeout = TimeSpan.FromSeconds(15);

        Microsoft.AspNetCore.Builder.WebApplication Server;
        Activity Launcher;

        public string BaseUrl { get; private set; }
        public string DataFolder { get; private set; }

        /// <summary>
        /// Starts the server stand-in on a free loopback port (unless a base URL is given or set in
        /// Endpoints__BaseUrl), keeping its state in the data folder so that a later start on the same
        /// folder knows the user, points the app's settings at it and at the data folder, then creates
        /// MainApplication and the launcher activity and waits until the start-up has finished.
        /// </summary>
        public static async Task<Phone> Start(string dataFolder = null, string baseUrl = null)
        {
            var phone = new Phone();
            phone.DataFolder = Path.GetFullPath(dataFolder ?? Environment.GetEnvironmentVariable("DataFolder") ?? "data");
            Directory.CreateDirectory(phone.DataFolder);
            phone.BaseUrl = baseUrl ?? Environment.GetEnvironmentVariable("Endpoints__BaseUrl");
            if (string.IsNullOrEmpty(phone.BaseUrl))
            {
                phone.BaseUrl = "http://127.0.0.1:" + FreePort();
                phone.Server = global::Server.Program.Build(phone.BaseUrl, Path.Combine(phone.DataFolder, "server-state.json"));
                await phone.Server.StartAsync();
            }

            Environment.SetEnvironmentVariable("Endpoints__BaseUrl", phone.BaseUrl);
            Environment.SetEnvironmentVariable("DataFolder", phone.DataFolder);

            // What the app asks of the phone (a browser, a notification, sharing...) is written out, as the user would see it.
            Zebble.Device.Requests.Recorded += x => Console.WriteLine("[phone] " + x);
            var app = Assembly.Load(AppAssembly);
            Task launching = null;
            await Zebble.Thread.UI.Run(() =>
            {
                var application = (Application)Activator.CreateInstance(app.GetType(ApplicationType, throwOnError: true),
                    BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null,
                    new object[] { IntPtr.Zero, JniHandleOwnership.DoNotTransfer }, null);
                application.OnCreate();

                var launcher = app.GetType(LauncherType, throwOnError: true);
                phone.Launcher = Instrumentation.Launch(launcher);
                launching = (launcher.GetField("Launching", BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)
                    ?.GetValue(null) as TaskCompletionSource<bool>)?.Task;
            });

            if (launching != null) await Task.WhenAny(launching, Task.Delay(StartTimeout));
            await phone.Settle(launching);
            return phone;
        }

        static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        /// <summary>The views on screen, bottom first: the page, then each pop-up or dialog shown over it.</summary>
        static IEnumerable<View> Layers() =>
            View.Root?.CurrentChildren.ToArray() ?? (Nav.CurrentPage is Page page ? new View[] { page } : Array.Empty<View>());

        static bool Shows(View view) => view.Visible && !view.Ignored && !view.IsDisposing;

        static IEnumerable<View> Visible(View view) =>
            new[] { view }.Concat(view.CurrentChildren.Where(Shows).SelectMany(Visible));

        static string TextOf(View view) => (view as ITextControl)?.Text;

        /// <summary>What an empty text input shows: its placeholder.</summary>
        static string PlaceholderOf(View view) => view is TextInput input && string.IsNullOrEmpty(input.Text) ? input.Placeholder : null;

        /// <summary>The screen as an indented tree of the visible views: type, #id and "text".</summary>
        public string Screen() => Zebble.Thread.UI.IsRunning() ? Draw() : Zebble.Thread.UI.Run(Draw).GetAwaiter().GetResult();

        string Draw()
        {
            var result = new StringBuilder();
            void Write(View view, int depth)
            {
                var line = new StringBuilder(new string(' ', depth * 2)).Append(view.GetType().Name.Split('`')[0]);
                if (!string.IsNullOrEmpty(view.Id)) line.Append(" #").Append(view.Id);
                var text = TextOf(view);
                if (!string.IsNullOrEmpty(text)) line.Append(" \"").Append(text.Replace("\n", "\\n")).Append('"');
                else if (!string.IsNullOrEmpty(PlaceholderOf(view))) line.Append(" [").Append(PlaceholderOf(view)).Append(']');
                result.AppendLine(line.ToString());
                foreach (var child in view.CurrentChildren.Where(Shows)) Write(child, depth + 1);
            }

            foreach (var layer in Layers().Where(Shows)) Write(layer, 0);
            return result.ToString();
        }

        /// <summary>Finds the visible view with this id, or else with this text (a line break written as \n, as on screen), or else of this type, or else an image of this file name ("send" for Images/Icons/send.png); the top-most layer first.</summary>
        View Find(string idOrText, bool byText = true)
        {
            // "container > name" looks only inside the first view found as container (for look-alikes, such as the "More" of several lists).
            var scope = idOrText.Split(" > ", 2);
            var views = (scope.Length == 2 ? Visible(Find(scope[0])).Skip(1) : Layers().Where(Shows).Reverse().SelectMany(Visible)).ToArray();
            idOrText = scope[^1];
            return views.FirstOrDefault(x => x.Id == idOrText)
                ?? (byText ? views.FirstOrDefault(x => TextOf(x)?.Replace("\n", "\\n").Trim() == idOrText.Trim())
                    ?? views.FirstOrDefault(x => string.Equals(TextOf(x)?.Trim(), idOrText.Trim(), StringComparison.OrdinalIgnoreCase))
                    : null)
                ?? views.FirstOrDefault(x => x.GetType().Name.Split('`')[0] == idOrText)
                ?? views.FirstOrDefault(x => x is ImageView image && Path.GetFileNameWithoutExtension(image.Path ?? "") == idOrText)
                ?? throw new InvalidOperationException($"Nothing on screen has the id or text \"{idOrText}\".");
        }

        /// <summary>Follows an app link: Android hands the link's intent to the app, whose app links receive its URL.</summary>
        public Task Open(string url) => Do(() => AppLinks.Open(url.Trim()));

        /// <summary>Taps the app's notification (shown or scheduled) with this id, as the notification shade would.</summary>
        public Task TapNotification(string id) => Do(() =>
        {
            var notification = Zebble.Device.LocalNotification.Scheduled.LastOrDefault(x => x.Id == id.Trim())
                ?? throw new InvalidOperationException($"No notification has the id \"{id}\"; there are: " + string.Join(", ", Zebble.Device.LocalNotification.Scheduled.Select(x => x.Id).Distinct()));
            Zebble.Device.LocalNotification.Tap(notification);
            return Task.CompletedTask;
        });

        /// <summary>Taps the view as a finger would: the tap goes to the nearest view, from it up, that handles taps, at the middle of the tapped view.</summary>
        public Task Tap(string idOrText) => Do(() =>
        {
            var view = Find(idOrText);
            var handler = view.WithAllParents().FirstOrDefault(x => x.Tapped.IsHandled()) ?? view;
            if (handler == view) return view.RaiseTapped();
            return handler.RaiseTapped(new TouchEventArgs(handler, new Point(view.CalculateAbsoluteX() - handler.CalculateAbsoluteX() + view.ActualWidth / 2,
                view.CalculateAbsoluteY() - handler.CalculateAbsoluteY() + view.ActualHeight / 2)));
        });

        /// <summary>Types the text into the input with this id (or, for an input without one, this placeholder), as the keyboard would.</summary>
        public Task Type(string id, string text) => Do(() =>
        {
            var input = Layers().Where(Shows).Reverse().SelectMany(Visible).OfType<TextInput>().FirstOrDefault(x => x.Id == id || x.Placeholder?.Trim() == id.Trim())
                ?? Find(id, byText: false) as TextInput ?? throw new InvalidOperationException($"#{id} is no text input.");
            return input.TypeText(text);
        });

        /// <summary>The phone's back button. False when there was nothing to go back to (Android would close the app).</summary>
        public async Task<bool> Back()
        {
            var back = Zebble.Thread.UI.Run(Nav.OnHardwareBack);
            await Settle(back);
            return !back.IsCompleted || await back;
        }

        /// <summary>The user leaves the app and it is ended, as Android closes its activity (the app goes into the background, then stops).</summary>
        public Task Quit() => Zebble.Thread.UI.Run(() => Instrumentation.Close(Launcher));

        /// <summary>Runs the user's action on the UI thread and waits for its result on screen.</summary>
        async Task Do(Func<Task> action)
        {
            var work = Zebble.Thread.UI.Run(action);
            await Settle(work);
            if (work.IsFaulted) await work;
        }

        /// <summary>
        /// Waits until the work is done and the screen has stopped changing for a moment. Work that
        /// waits for the user (a pop-up or a dialog awaiting an answer) is left running once the
        /// screen has been still for a second.
        /// </summary>
        async Task Settle(Task work = null)
        {
            var until = DateTime.UtcNow + StepTimeout;
            string last = null;
            var stableSince = DateTime.UtcNow;
            while (DateTime.UtcNow < until)
            {
                await Task.Delay(50);
                var now = await Zebble.Thread.UI.Run(Draw);
                if (now != last) (last, stableSince) = (now, DateTime.UtcNow);
                var still = DateTime.UtcNow - stableSince;
                if (still > TimeSpan.FromMilliseconds(work?.IsCompleted == false ? 1000 : 300)) return;
            }
        }

        public async ValueTask DisposeAsync()
        {
            if (Server != null) await Server.DisposeAsync();
        }
    }
}
