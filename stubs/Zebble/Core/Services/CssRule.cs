// Stand-in for Zebble's CSS rule base class and the attributes of the generated rules (CssSelector, CssBody, Css.SourceCode) and of cached views (CacheView).
namespace Zebble.Services
{
    using System;
    using System.Threading.Tasks;

    public abstract partial class CssRule
    {
        /// <summary>Tests the ancestors part of the selector (the engine tests the view's own part).</summary>
        public virtual bool Matches(View view) => true;

        public virtual Task Apply(View view) => Task.CompletedTask;

        protected static bool HasClass(View view, string cssClass) => CssEngine.HasClass(view, cssClass);
        protected static View FindParentByCssClass(View view, string cssClass) => CssEngine.FindParentByCssClass(view, cssClass);
        protected static View FindParentById(View view, string id) => CssEngine.FindParentById(view, id);
        protected static View FindParentByType<T>(View view) where T : View => CssEngine.FindParentByType<T>(view);
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public partial class CssSelectorAttribute : Attribute
    {
        public CssSelectorAttribute(string stylesheetPath, string cssSelector) { File = stylesheetPath; Selector = cssSelector; }
        public CssSelectorAttribute(string cssSelector) : this("", cssSelector) { }
        public CssSelectorAttribute(DevicePlatform platform, string stylesheetPath, string cssSelector) : this(stylesheetPath, cssSelector) => Platform = platform;
        public DevicePlatform? Platform { get; }
        public string File { get; }
        public string Selector { get; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public partial class CssBodyAttribute : Attribute
    {
        public CssBodyAttribute(string body) => Body = body;
        public string Body { get; }
    }

}

namespace Zebble.Services.Css
{
    using System;

    /// <summary>Names the markup file a generated view class came from.</summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class SourceCodeAttribute : Attribute
    {
        public SourceCodeAttribute(string path) => Path = path;
        public string Path { get; }
    }
}

namespace Zebble
{
    using System;

    /// <summary>The markup-file attribute under the name Css.SourceCode.</summary>
    public static partial class Css
    {
        public partial class SourceCodeAttribute : Services.Css.SourceCodeAttribute
        {
            public SourceCodeAttribute(string path) : base(path) { }
        }
    }

    /// <summary>Marks a page type whose instance Nav keeps and shows again.</summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = true)]
    public partial class CacheViewAttribute : Attribute { }
}
