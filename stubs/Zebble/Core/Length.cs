// Stand-in for Zebble's Length: a view dimension (width, height, x, y, a side of a padding or margin) and the requests that set it.
namespace Zebble
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    public enum LengthType { Width, Height, X, Y, PaddingTop, PaddingRight, PaddingBottom, PaddingLeft, MarginTop, MarginRight, MarginBottom, MarginLeft }

    public partial class Length
    {
        public enum AutoStrategy { Default, Content, Container, MinContent, MatchChildren, FitToChildren, Explicit }
        public enum AutoStartegy { Default, Content, Container }

        public static readonly LengthRequest Auto = new AutoLengthRequest(AutoStrategy.Default);
        public static readonly LengthRequest Fit = new AutoLengthRequest(AutoStrategy.Content);
        public static readonly LengthRequest Stretch = new AutoLengthRequest(AutoStrategy.Container);

        float currentValue;
        readonly List<Action> detach = new();

        public Length() { }
        public Length(View owner, LengthType type) { Owner = owner; Type = type; }
        public Length(float value) => Request = new FixedLengthRequest(value);

        public View Owner { get; }
        public LengthType Type { get; }
        public LengthRequest Request { get; private set; }
        public float CurrentValue => currentValue;

        public static LengthRequest Percent(float percent) => new PercentageLengthRequest(percent);

        public static implicit operator Length(float value) => new Length(value);
        public static implicit operator Length(double value) => new Length((float)value);
        public static implicit operator Length(LengthRequest request) => new Length { Request = request };
        public static implicit operator Length(AutoStrategy strategy) => new Length { Request = new AutoLengthRequest(strategy) };
        public static implicit operator Length(AutoStartegy strategy) => new Length { Request = new AutoLengthRequest(strategy) };

        /// <summary>Sets a new request and recalculates the current value.</summary>
        bool setByCode;

        public Length Set(LengthRequest request)
        {
            if (Stylesheet.ApplyingCss) { if (setByCode) return this; }
            else if (Owner != null) setByCode = true;

            foreach (var d in detach) d();
            detach.Clear();
            Request = request;
            request?.Attach(this);
            Update();
            return this;
        }

        public Length Set(Length other) => other is null ? this : Set(other.Request);
        public Length Set(float value) => Set(new FixedLengthRequest(value));

        internal void OnDetach(Action action) => detach.Add(action);

        /// <summary>Recalculates the current value from the request and raises Changed when it differs.</summary>
        public void Update()
        {
            var value = Request?.Calculate(this) ?? DefaultValue();
            if (minLimit.HasValue) value = Math.Max(value, minLimit.Value);
            if (maxLimit.HasValue) value = Math.Min(value, maxLimit.Value);
            if (Math.Abs(value - currentValue) < 0.0001f) return;
            currentValue = value;
            RaiseChanged();
        }

        public void Update(float value) => Set(value);

        float DefaultValue()
        {
            if (Owner is null) return 0;
            if (Type is LengthType.Width) return Owner.Parent is View p && Owner.Css.Absolute != true ? ContainerValue() : 0;
            if (Type is LengthType.X or LengthType.Y) return Owner.PlacedAt(Type is LengthType.X);
            if (Type is LengthType.Height) return Owner.TextSize(width: false) ?? Owner.StackHeight() ?? 0;
            return 0;
        }

        internal float ContainerValue()
        {
            var p = Owner?.Parent;
            if (p is null) return 0;
            if (Type is LengthType.Width || Type.ToString().EndsWith("Left") || Type.ToString().EndsWith("Right"))
                return Math.Max(0, p.ActualWidth - p.Padding.Left.CurrentValue - p.Padding.Right.CurrentValue);
            return Math.Max(0, p.ActualHeight - p.Padding.Top.CurrentValue - p.Padding.Bottom.CurrentValue);
        }

        readonly List<Action> listeners = new();
        [ThreadStatic] static int depth;

        internal void ListenChanged(Length target, Action action)
        {
            listeners.Add(action);
            target?.OnDetach(() => listeners.Remove(action));
        }

        void RaiseChanged()
        {
            if (depth > 40) return;
            depth++;
            try
            {
                foreach (var listener in listeners.ToArray()) listener();
                OnChangedEvent();
                if (Owner is null) return;
                if (Type is LengthType.Width or LengthType.Height)
                {
                    foreach (var child in Owner.AllChildren)
                        (Type == LengthType.Width ? child.Width : child.Height).UpdateIfRelative();
                    var parentLength = Type == LengthType.Width ? Owner.Parent?.Width : Owner.Parent?.Height;
                    if (parentLength?.Request is AutoLengthRequest a && a.Strategy != AutoStrategy.Container || parentLength?.Request is null) parentLength?.Update();
                    Owner.PlaceNextSiblings();
                }
            }
            finally { depth--; }
        }

        /// <summary>
        /// This partial method has no body in this stub, so the call above does nothing. A change
        /// reaches only the listeners, children, parent and siblings handled in RaiseChanged.
        /// Zebble's Length also raises a Changed event that outside code can handle.
        /// </summary>
        partial void OnChangedEvent();

        internal void UpdateIfRelative()
        {
            if (Request is null or PercentageLengthRequest or AutoLengthRequest) Update();
        }

        public Length BindTo(Length source) => Set(new BindingLengthRequest(source, x => x));
        public Length BindTo(Length source, Func<float, float> expression) => Set(new BindingLengthRequest(source, expression));
        public Length BindTo(Length source1, Length source2, Func<float, float, float> expression) => Set(new BindingLengthRequest(source1, source2, expression));
        public Length BindTo(Length source1, Length source2, Func<float[], float> expression) => Set(new BindingLengthRequest(new[] { source1, source2 }, expression));
        public Length BindTo(Length source1, Length source2, Length source3, Func<float, float, float, float> expression) => Set(new BindingLengthRequest(source1, source2, source3, expression));
        public Length BindTo(Length source1, Length source2, Length source3, Length source4, Func<float, float, float, float, float> expression)
            => Set(new BindingLengthRequest(new[] { source1, source2, source3, source4 }, v => expression(v[0], v[1], v[2], v[3])));
        public Length BindTo(Length source1, Length source2, Length source3, Length source4, Func<float[], float> expression)
            => Set(new BindingLengthRequest(new[] { source1, source2, source3, source4 }, expression));
        public Length BindTo(Length source1, Length source2, Length source3, Length source4, Length source5, Func<float[], float> expression)
            => Set(new BindingLengthRequest(new[] { source1, source2, source3, source4, source5 }, expression));
        public Length BindTo(Length source1, Length source2, Length source3, Length source4, Length source5, Length source6, Func<float[], float> expression)
            => Set(new BindingLengthRequest(new[] { source1, source2, source3, source4, source5, source6 }, expression));
        public Length BindTo(Length[] sources, Func<float[], float> expression) => Set(new BindingLengthRequest(sources, expression));
        public Length BindTo(Length source1, Length source2, Length source3, Func<float[], float> expression) => Set(new BindingLengthRequest(new[] { source1, source2, source3 }, expression));

        float? minLimit, maxLimit;

        /// <summary>The least value this length takes, whatever its request gives (null: none).</summary>
        public float? MinLimit { get => minLimit; set { minLimit = value; Update(); } }
        public float? MaxLimit { get => maxLimit; set { maxLimit = value; Update(); } }

        /// <summary>Recalculates this length whenever any of the events is raised.</summary>
        public Length UpdateOn(params Olive.AsyncEvent[] events)
        {
            foreach (var e in events) e?.Handle(Update);
            return this;
        }

        /// <summary>Whether the length is sized automatically (no request, or an auto one).</summary>
        public bool IsAuto() => Request is null or AutoLengthRequest;

        public Length Clear() => Set((LengthRequest)null);

        /// <summary>A request that follows this length (and the other ones given) through the expression.</summary>
        public BindingLengthRequest ToBindableArgument(Func<float, float> expression) => new(this, expression);
        public BindingLengthRequest ToBindableArgument(Length other, Func<float, float, float> expression) => new(this, other, expression);
        public BindingLengthRequest Binding(Func<float, float> expression) => new(this, expression);
        public BindingLengthRequest CalcCss(Func<float, float> expression) => new(this, expression);

        public float LimitMin(float min) => Math.Max(min, currentValue);
        public float LimitMax(float max) => Math.Min(max, currentValue);

        public override string ToString() => currentValue.ToString();

        public abstract class LengthRequest
        {
            internal virtual void Attach(Length target) { }
            internal abstract float Calculate(Length target);

            public static implicit operator LengthRequest(float value) => new FixedLengthRequest(value);
            public static implicit operator LengthRequest(double value) => new FixedLengthRequest((float)value);
            public static implicit operator LengthRequest(AutoStrategy strategy) => new AutoLengthRequest(strategy);
            public static implicit operator LengthRequest(AutoStartegy strategy) => new AutoLengthRequest(strategy);
        }

        public class FixedLengthRequest : LengthRequest
        {
            public FixedLengthRequest(float value) => Value = value;
            public float Value { get; }
            internal override float Calculate(Length target) => Value;
            public override string ToString() => Value.ToString();
        }

        public class PercentageLengthRequest : LengthRequest
        {
            public PercentageLengthRequest(float percent) => Percent = percent;
            public float Percent { get; }
            internal override float Calculate(Length target) => target.ContainerValue() * Percent / 100;
            public override string ToString() => Percent + "%";
        }

        public class AutoLengthRequest : LengthRequest
        {
            public AutoLengthRequest(AutoStrategy strategy) => Strategy = strategy;
            public AutoLengthRequest(AutoStartegy strategy) => Strategy = strategy switch
            {
                AutoStartegy.Content => AutoStrategy.Content,
                AutoStartegy.Container => AutoStrategy.Container,
                _ => AutoStrategy.Default
            };

            public AutoStrategy Strategy { get; }

            internal override float Calculate(Length target)
            {
                if (Strategy == AutoStrategy.Container) return target.ContainerValue();
                if (target.Owner is null) return 0;
                var children = target.Owner.CurrentChildren.Where(c => !c.Ignored).ToArray();
                if (children.Length == 0) return target.Type is LengthType.Width && Strategy == AutoStrategy.Default ? target.ContainerValue() : target.Owner.TextSize(target.Type is LengthType.Width) ?? 0;
                return target.Type is LengthType.Width ? children.Max(c => c.ActualWidth) : children.Sum(c => c.ActualHeight);
            }
        }

        public class BindingLengthRequest : LengthRequest
        {
            readonly Length[] sources;
            readonly Func<float[], float> expression;

            public BindingLengthRequest(Func<float> expression) { sources = new Length[0]; this.expression = _ => expression(); }
            public BindingLengthRequest(Func<double> expression) { sources = new Length[0]; this.expression = _ => (float)expression(); }
            public BindingLengthRequest(Length source, Func<float, double> expression) { sources = new[] { source }; this.expression = v => (float)expression(v[0]); }
            public BindingLengthRequest(Length source1, Length source2, Func<float, float, double> expression)
            { sources = new[] { source1, source2 }; this.expression = v => (float)expression(v[0], v[1]); }
            public BindingLengthRequest(Length source, Func<float, float> expression) { sources = new[] { source }; this.expression = v => expression(v[0]); }
            public BindingLengthRequest(Length source1, Length source2, Func<float, float, float> expression)
            { sources = new[] { source1, source2 }; this.expression = v => expression(v[0], v[1]); }
            public BindingLengthRequest(Length[] sources, Func<float[], float> expression) { this.sources = sources; this.expression = expression; }
            public BindingLengthRequest(Length source1, Length source2, Length source3, Func<float, float, float, float> expression)
            { sources = new[] { source1, source2, source3 }; this.expression = v => expression(v[0], v[1], v[2]); }

            internal override void Attach(Length target)
            {
                foreach (var source in sources.Where(s => s != null))
                    source.ListenChanged(target, target.Update);
            }

            internal override float Calculate(Length target) => expression(sources.Select(s => s?.CurrentValue ?? 0).ToArray());
        }
    }

    /// <summary>The binding length request under its short name.</summary>
    public partial class BindingLengthRequest : Length.BindingLengthRequest
    {
        public BindingLengthRequest(Func<float> expression) : base(expression) { }
        public BindingLengthRequest(Func<double> expression) : base(expression) { }
        public BindingLengthRequest(Length source, Func<float, float> expression) : base(source, expression) { }
        public BindingLengthRequest(Length source, Func<float, double> expression) : base(source, expression) { }
        public BindingLengthRequest(Length source1, Length source2, Func<float, float, float> expression) : base(source1, source2, expression) { }
        public BindingLengthRequest(Length source1, Length source2, Length source3, Func<float, float, float, float> expression) : base(source1, source2, source3, expression) { }
    }
}
