// Stand-in for Zebble's View: a plain in-memory view tree (children, parent, id, css classes, pseudo state, css values, lifecycle).
namespace Zebble
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;

    public partial class View : IDisposable, System.Collections.IEnumerable
    {
        readonly List<View> children = new();
        string cssClass, pseudoCssState;
        bool ignored, visible = true, enabled = true;
        float opacity = 1;

        /// <summary>The parent in the view tree (the generated CSS rules walk it by this name).</summary>
        public View parent;

        static View root;

        /// <summary>The view that holds the shown page (a phone screen of 400 x 800 unless a host sets another size).</summary>
        public static View Root
        {
            get
            {
                if (root != null) return root;
                var result = new Canvas { Id = "Root" };
                result.Width.Set(Device.Screen.Width);
                result.Height.Set(Device.Screen.Height);
                result.IsInitialized = result.isRendered = result.IsShown = true;
                return root = result;
            }
            set => root = value;
        }

        public View()
        {
            Css = new Stylesheet(this);
            Width = new Length(this, LengthType.Width);
            Height = new Length(this, LengthType.Height);
            X = new Length(this, LengthType.X);
            Y = new Length(this, LengthType.Y);
        }

        public string Id { get; set; }
        public View Parent => parent;
        public Stylesheet Css { get; }
        public Stylesheet Style => Css;
        public Gap Padding => Css.Padding;
        public Gap Margin => Css.Margin;

        Length width, height;
        /// <summary>Assigning a length sets this view's width to its request.</summary>
        public Length Width { get => width; set { if (width is null) width = value; else width.Set(value); } }
        public Length Height { get => height; set { if (height is null) height = value; else height.Set(value); } }
        public Length X { get; private set; }
        public Length Y { get; private set; }

        public float ActualWidth => Width.CurrentValue;
        public float ActualHeight => Height.CurrentValue;
        public float ActualX => X.CurrentValue;
        public float ActualY => Y.CurrentValue;
        public float ActualRight => ActualX + ActualWidth;
        public float ActualBottom => ActualY + ActualHeight;

        public bool IsInitialized { get; internal set; }
        internal bool isRendered;
        public bool IsRendered() => isRendered;
        public bool IsDisposing { get; private set; }
        public bool IsDisposed { get; private set; }
        public bool ClipChildren { get; set; }
        /// <summary>Values kept on the view by key (read with view.Data&lt;T&gt;(key), written with view.Data(key, value)).</summary>
        public Dictionary<string, object> Data { get; } = new();
        public float Rotation { get; set; }
        public float ScaleX { get; set; } = 1;
        public float ScaleY { get; set; } = 1;

        public virtual string CssClass
        {
            get => cssClass ?? "";
            set { if (cssClass == value) return; cssClass = value; OnCssChanged(); }
        }

        public virtual string PseudoCssState
        {
            get => pseudoCssState ?? "";
            set { if (pseudoCssState == value) return; pseudoCssState = value; OnCssChanged(); }
        }

        public virtual bool Ignored
        {
            get => ignored;
            set { if (ignored == value) return; ignored = value; }
        }

        public virtual bool Visible
        {
            get => visible;
            set { if (visible == value) return; visible = value; }
        }

        public virtual bool Enabled
        {
            get => enabled;
            set { if (enabled == value) return; enabled = value; OnCssChanged(); }
        }

        public float Opacity { get => opacity; set => opacity = value; }

        public virtual Color BackgroundColor { get => Css.BackgroundColor ?? Colors.Transparent; set => Css.BackgroundColor = value; }
        public virtual Color TextColor { get => Css.TextColor; set => Css.TextColor = value; }
        public Border Border { get => Css.Border; set => Css.Border = value; }
        public BorderRadius BorderRadius { get => Css.BorderRadius; set => Css.BorderRadius = value; }
        public string BackgroundImagePath { get => Css.BackgroundImagePath; set => Css.BackgroundImagePath = value; }
        public Stretch BackgroundImageStretch { get => Css.BackgroundImageStretch ?? Stretch.Default; set => Css.BackgroundImageStretch = value; }
        public int ZIndex { get => Css.ZIndex ?? 0; set => Css.ZIndex = value; }
        public bool Absolute { get => Css.Absolute ?? false; set => Css.Absolute = value; }

        /// <summary>Whether the view and all its parents are visible and not ignored.</summary>
        public bool IsVisibleOnScreen() => WithAllParents().All(x => x.Visible && !x.Ignored && x.Opacity > 0);

        public IList<View> AllChildren => children.ToArray();
        public IEnumerable<View> CurrentChildren => children.Where(x => !x.IsDisposing).ToArray();

        public IEnumerable<View> CurrentDescendants() => CurrentChildren.SelectMany(c => new[] { c }.Concat(c.CurrentDescendants()));

        public IEnumerable<View> AllDescendents() => children.ToArray().SelectMany(c => new[] { c }.Concat(c.AllDescendents()));
        public IEnumerable<View> AllDescendants() => AllDescendents();
        public IEnumerable<T> AllDescendents<T>() where T : View => AllDescendents().OfType<T>();
        public IEnumerable<T> AllDescendants<T>() where T : View => AllDescendents<T>();
        public IEnumerable<View> Descendents() => AllDescendents();
        public IEnumerable<T> Descendents<T>() where T : View => AllDescendents<T>();

        public IEnumerable<View> AllSiblings => parent?.AllChildren.Where(x => x != this) ?? Enumerable.Empty<View>();
        public IEnumerable<View> CurrentSiblings => parent?.CurrentChildren.Where(x => x != this) ?? Enumerable.Empty<View>();

        public IEnumerable<View> WithAllParents()
        {
            for (var v = this; v != null; v = v.parent) yield return v;
        }

        public IEnumerable<View> WithAllDescendants() => new[] { this }.Concat(AllDescendents());

        public IEnumerable<View> GetAllParents() => WithAllParents().Skip(1);

        public T FindDescendent<T>() where T : View => AllDescendents<T>().FirstOrDefault();
        public View FindDescendent(string id) => AllDescendents().FirstOrDefault(x => x.Id == id);
        public T FindParent<T>() where T : View => GetAllParents().OfType<T>().FirstOrDefault();
        public View FindParentByType<T>() where T : View => FindParent<T>();
        public View FindParentById(string id) => Services.CssEngine.FindParentById(this, id);
        public View FindParentByCssClass(string cssClass) => Services.CssEngine.FindParentByCssClass(this, cssClass);
        public string TransformOrigin { get => Css.TransformOrigin; set => Css.TransformOrigin = value; }
        public Page Page => WithAllParents().OfType<Page>().FirstOrDefault();

        /// <summary>The children, so that a view tree can be written with collection initializers (new Row { a, b }).</summary>
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => children.ToList().GetEnumerator();

        public override string ToString() => GetType().Name + (!string.IsNullOrEmpty(Id) ? "#" + Id : "");
    }
}
