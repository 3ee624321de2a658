// Stand-in for Zebble's StartUp: the app's start-up class, and the installing of the app's bundled files
// (the Resources folder next to the app) into Device.IO.Root when their version changes.
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

namespace Zebble
{
    public abstract class StartUp
    {
        const string VersionFileName = ".resources-version";

        /// <summary>The running start-up of the app.</summary>
        public static StartUp Current { get; set; }

        public abstract Task Run();

        /// <summary>The version of the bundled files: a change makes InstallIfNeeded install them again.</summary>
        public virtual string GetResourcesVersion() => "1";

        /// <summary>Whether the files installed by an older version are deleted before installing the new ones.</summary>
        protected virtual bool DeleteFilesOnUpdate() => false;

        /// <summary>The folder of the bundled files: "Resources" next to the app.</summary>
        protected virtual DirectoryInfo GetResourcesFolder() => new(Path.Combine(AppContext.BaseDirectory, "Resources"));

        /// <summary>Copies the bundled files into Device.IO.Root unless this resources version is installed already.</summary>
        protected Task InstallIfNeeded()
        {
            var root = Device.IO.Root;
            var versionFile = new FileInfo(Path.Combine(root.FullName, VersionFileName));
            var version = GetResourcesVersion();
            if (versionFile.Exists && File.ReadAllText(versionFile.FullName) == version) return Task.CompletedTask;

            var source = GetResourcesFolder();
            if (versionFile.Exists && DeleteFilesOnUpdate() && source.Exists)
                foreach (var file in source.GetFiles("*", SearchOption.AllDirectories))
                {
                    var installed = new FileInfo(Path.Combine(root.FullName, Path.GetRelativePath(source.FullName, file.FullName)));
                    if (installed.Exists) installed.Delete();
                }

            if (source.Exists)
                foreach (var file in source.GetFiles("*", SearchOption.AllDirectories))
                {
                    var target = new FileInfo(Path.Combine(root.FullName, Path.GetRelativePath(source.FullName, file.FullName)));
                    target.Directory.Create();
                    file.CopyTo(target.FullName, overwrite: true);
                }

            File.WriteAllText(versionFile.FullName, version);
            return Task.CompletedTask;
        }
    }
}
