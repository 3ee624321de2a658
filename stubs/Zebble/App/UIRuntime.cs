// Stand-in for Zebble's UIRuntime: starts the app's services (Microsoft.Extensions.Hosting) and keeps the
// current Android activity and the installation token.
using System;
using System.IO;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;

namespace Zebble
{
    public static class UIRuntime
    {
        /// <summary>The activity in front, set by the app as Android starts and resumes its activities.</summary>
        public static Android.App.Activity CurrentActivity { get; set; }

        public static string AppName { get; private set; }

        public static IServiceProvider Services { get; private set; }

        /// <summary>Builds the app's services: the app adds its own through the builder (e.g. ConfigureServices).</summary>
        public static void Initialize<TApp>(string appName, Action<IHostBuilder> configure = null)
        {
            AppName = appName;
            IHostBuilder builder = new HostBuilder();
            builder.ConfigureServices(x => x.AddOptions<ZebbleLoggerOptions>());
            configure?.Invoke(builder);
            Services = builder.Build().Services;
        }

        /// <summary>A token that stays the same for this installation (kept in Device.IO.Root).</summary>
        public static string GetInstallationToken()
        {
            var file = Device.IO.File(".installation-token");
            lock (typeof(UIRuntime))
            {
                if (!file.Exists) File.WriteAllText(file.FullName, Guid.NewGuid().ToString("N"));
                return File.ReadAllText(file.FullName).Trim();
            }
        }
    }
}
