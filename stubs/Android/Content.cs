// Stand-in for .NET for Android's Android.Content (Context, Intent) and Android.Content.PM.
using System;
using System.Collections.Generic;
using Android.Content.PM;

namespace Android.Content
{
    public abstract class Context : Java.Lang.Object
    {
        /// <summary>Every intent the app asked the system to open (web links, mail, ...), in order.</summary>
        public static readonly List<Intent> StartedIntents = new();

        protected Context() { }

        protected Context(IntPtr handle, Runtime.JniHandleOwnership transfer) : base(handle, transfer) { }

        public virtual Context ApplicationContext => App.Application.Current ?? this;

        public virtual string PackageName => (App.Application.Current?.GetType() ?? GetType()).Assembly.GetName().Name;

        public PackageManager PackageManager => new(this);

        /// <summary>No other app runs here: the intent is only recorded.</summary>
        public virtual void StartActivity(Intent intent)
        {
            lock (StartedIntents) StartedIntents.Add(intent);
        }

        /// <summary>Creates the activity of the given type and runs its lifecycle, as Android does.</summary>
        public void StartActivity(Type type) => App.Instrumentation.Launch(type);
    }

    public class Intent : Java.Lang.Object
    {
        public const string ActionView = "android.intent.action.VIEW";
        public const string CategoryBrowsable = "android.intent.category.BROWSABLE";
        public const string CategoryDefault = "android.intent.category.DEFAULT";

        public Intent(string action) => Action = action;

        public Intent(string action, Net.Uri uri) : this(action) => Data = uri;

        public string Action { get; }

        public Net.Uri Data { get; private set; }

        public Intent SetData(Net.Uri data)
        {
            Data = data;
            return this;
        }

        public override string ToString() => $"{Action} {Data}";
    }
}

namespace Android.Content.PM
{
    [Flags]
    public enum ConfigChanges { Orientation = 0x80, ScreenSize = 0x400 }

    public enum ScreenOrientation { Unspecified = -1, Portrait = 1 }

    public class PackageManager : Java.Lang.Object
    {
        readonly Context Context;

        internal PackageManager(Context context) => Context = context;

        /// <summary>The only installed package here is the app itself, at version 1.</summary>
        public PackageInfo GetPackageInfo(string packageName, int flags)
        {
            if (packageName != Context.PackageName) throw new NameNotFoundException(packageName);
            return new PackageInfo { PackageName = packageName, VersionCode = 1 };
        }

        public class NameNotFoundException : Java.Lang.Throwable
        {
            public NameNotFoundException(string name) : base(name) { }
        }
    }

    public class PackageInfo : Java.Lang.Object
    {
        public string PackageName;
        public int VersionCode;
    }
}
