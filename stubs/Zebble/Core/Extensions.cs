// Stand-in for Zebble's view extension methods: event hooks (On), bindings (Bind) that really propagate, and the fluent style setters.
namespace Zebble
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Threading.Tasks;
    using Olive;

    public static partial class ViewExtensions
    {
        /// <summary>Removes the view from its parent; nothing to do for a view not added, or none at all (null).</summary>
        public static Task RemoveSelf(this View view) => view?.parent?.Remove(view) ?? Task.CompletedTask;

        public static TView On<TView>(this TView view, Func<TView, AsyncEvent> @event, Func<Task> action, [CallerFilePath] string file = null, [CallerLineNumber] int line = 0) where TView : View
        { @event(view).Handle(action); return view; }

        public static TView On<TView>(this TView view, Func<TView, AsyncEvent> @event, Action action, [CallerFilePath] string file = null, [CallerLineNumber] int line = 0) where TView : View
        { @event(view).Handle(action); return view; }

        public static TView On<TView, TArgs>(this TView view, Func<TView, AsyncEvent<TArgs>> @event, Func<Task> action, [CallerFilePath] string file = null, [CallerLineNumber] int line = 0) where TView : View
        { @event(view).Handle(action); return view; }

        public static TView On<TView, TArgs>(this TView view, Func<TView, AsyncEvent<TArgs>> @event, Action action, [CallerFilePath] string file = null, [CallerLineNumber] int line = 0) where TView : View
        { @event(view).Handle(action); return view; }

        public static TView On<TView, TArgs>(this TView view, Func<TView, AsyncEvent<TArgs>> @event, Func<TArgs, Task> action, [CallerFilePath] string file = null, [CallerLineNumber] int line = 0) where TView : View
        { @event(view).Handle(action); return view; }

        public static TView On<TView, TArgs>(this TView view, Func<TView, AsyncEvent<TArgs>> @event, Action<TArgs> action, [CallerFilePath] string file = null, [CallerLineNumber] int line = 0) where TView : View
        { @event(view).Handle(action); return view; }

        /// <summary>The form the generated files use, naming the place of the call themselves.</summary>
        public static TView On<TView>(this TView view, Func<TView, AsyncEvent> @event, Func<Task> action, string filePath, int? lineNumber) where TView : View
        { @event(view).Handle(action); return view; }

        public static TView On<TView, TArgs>(this TView view, Func<TView, AsyncEvent<TArgs>> @event, Func<Task> action, string filePath, int? lineNumber) where TView : View
        { @event(view).Handle(action); return view; }

        public static TView On<TView, TArgs>(this TView view, Func<TView, AsyncEvent<TArgs>> @event, Action action, string filePath, int? lineNumber) where TView : View
        { @event(view).Handle(action); return view; }

        /// <summary>Sets the named property from the value the source gives, again whenever that value (a bindable) changes.</summary>
        public static TView Bind<TView>(this TView view, string propertyName, Func<object> source) where TView : View
            => BindCore(view, propertyName, source, x => x);

        public static TView Bind<TView, TSource>(this TView view, string propertyName, Func<Bindable<TSource>> source) where TView : View
            => BindCore(view, propertyName, source, x => x);

        public static TView Bind<TView, TItem, TProperty>(this TView view, string propertyName, Func<BindableCollection<TItem>> source, Func<IEnumerable<TItem>, TProperty> converter) where TView : View
            => BindCore(view, propertyName, source, x => converter(x as IEnumerable<TItem> ?? Enumerable.Empty<TItem>()));

        public static TView Bind<TView>(this TView view, string propertyName, IBindable source) where TView : View
            => BindCore(view, propertyName, () => source, x => x);

        public static TView Bind<TView, TSource, TProperty>(this TView view, string propertyName, Bindable<TSource> source, Func<TSource, TProperty> converter) where TView : View
            => BindCore(view, propertyName, () => source, x => converter(x is TSource s ? s : default));

        public static TView Bind<TView, TSource, TProperty>(this TView view, string propertyName, Func<Bindable<TSource>> comesFrom, Func<TSource, TProperty> convert) where TView : View
            => BindCore(view, propertyName, comesFrom, x => convert(x is TSource s ? s : default));

        public static TView Bind<TView, TProperty>(this TView view, Expression<Func<TView, TProperty>> property, Func<Bindable<TProperty>> source) where TView : View
            => BindCore(view, PropertyName(property), source, x => x);

        public static TView Bind<TView, TProperty>(this TView view, Expression<Func<TView, TProperty>> property, Func<object> source) where TView : View
            => BindCore(view, PropertyName(property), source, x => x);

        public static TView Bind<TView, TSource, TProperty>(this TView view, Expression<Func<TView, TProperty>> property, Func<Bindable<TSource>> source, Func<TSource, TProperty> converter) where TView : View
            => BindCore(view, PropertyName(property), source, x => converter(x is TSource s ? s : default));

        public static TView Bind<TView, TProperty>(this TView view, Expression<Func<TView, TProperty>> property, IBindable source) where TView : View
            => BindCore(view, PropertyName(property), () => source, x => x);

        public static TView Bind<TView, TSource, TProperty>(this TView view, Expression<Func<TView, TProperty>> property, Bindable<TSource> source, Func<TSource, TProperty> converter) where TView : View
            => BindCore(view, PropertyName(property), () => source, x => converter(x is TSource s ? s : default));

        /// <summary>The source first, then the property it sets.</summary>
        public static TView Bind<TView, TProperty>(this TView view, Func<object> source, Expression<Func<TView, TProperty>> property) where TView : View
            => BindCore(view, PropertyName(property), source, x => x);

        /// <summary>Handles the Tapped event of the view with the given handler.</summary>
        public static TView Tapped<TView>(this TView view, Action<TView> handler) where TView : View { view.Tapped.Handle(() => handler(view)); return view; }
        public static TView Tapped<TView>(this TView view, Func<TView, Task> handler) where TView : View { view.Tapped.Handle(() => handler(view)); return view; }

        /// <summary>A length request that follows this view's width / height through the expression.</summary>
        public static Length.BindingLengthRequest Width(this View view, Func<float, float> expression) => new(view.Width, expression);
        public static Length.BindingLengthRequest Height(this View view, Func<float, float> expression) => new(view.Height, expression);

        /// <summary>Sets the least value of the length (the fluent form of MinLimit = value).</summary>
        public static Length MinLimit(this Length length, float value) { length.MinLimit = value; return length; }

        /// <summary>Runs the change (as an animation, which completes at once), then the final state.</summary>
        public static async Task Animate<TView>(this TView view, TimeSpan duration, AnimationEasing? easing = null, Action<TView> change = null, Action<TView> action = null,
            Action<TView> setValue = null, Action<TView> finalize = null, AnimationEasing? style = null) where TView : View
        {
            await view.Animate(Animation.Create(view, duration, easing ?? style ?? AnimationEasing.Linear, v => { change?.Invoke(v); action?.Invoke(v); setValue?.Invoke(v); }));
            finalize?.Invoke(view);
        }

        /// <summary>Sets the initial state, then animates to the target state.</summary>
        public static Task Animate<TView>(this TView view, TimeSpan duration, Action<TView> initialState, Action<TView> targetState) where TView : View
        {
            initialState?.Invoke(view);
            return view.Animate(Animation.Create(view, duration, targetState));
        }

        public static Task Animate<TView>(this TView view, Action<TView> change) where TView : View => view.Animate(Animation.Create(view, change));

        public static TView NoAutoFlash<TView>(this TView view) where TView : View { view.AutoFlash = false; return view; }

        public static TView WithShadow<TView>(this TView view, float size = 3, Color color = null) where TView : View
            => view.BoxShadow(0, 0, size, 0, color ?? Colors.Black.WithAlpha(0.3f));

        /// <summary>Applies several changes to the view as one update.</summary>
        public static TView BatchUpdate<TView>(this TView view, Action<TView> change) where TView : View { change?.Invoke(view); return view; }

        /// <summary>Makes the change once the work in hand is done (as the native views are changed after it), so a caller's own state is set before it runs.</summary>
        public static async Task SafeModifyDom(this View view, Func<Task> change)
        {
            await Task.Yield();
            await (change?.Invoke() ?? Task.CompletedTask);
        }

        /// <summary>
        /// Does nothing in this stub and completes at once, whereas Zebble plays a brief flash
        /// effect on the view.
        /// </summary>
        public static Task Flash(this View view) => Task.CompletedTask;

        /// <summary>
        /// The duration is ignored in this stub and the view becomes fully opaque and visible at
        /// once, whereas Zebble fades the opacity in over the duration.
        /// </summary>
        public static Task FadeIn(this View view, TimeSpan? duration = null) { view.Opacity = 1; view.Visible = true; return Task.CompletedTask; }

        public static TView BindBackgroundColor<TView>(this TView view, Func<object> source) where TView : View => view.Bind(nameof(View.BackgroundColor), source);
        public static TView BindTextColor<TView>(this TView view, Func<object> source) where TView : View => view.Bind(nameof(View.TextColor), source);

        /// <summary>Adds the child and runs its animation (which completes at once).</summary>
        public static async Task<TView> AddWithAnimation<TView>(this View parent, TView child, TimeSpan duration, Action<TView> initialState, Action<TView> targetState, AnimationEasing easing = AnimationEasing.Linear) where TView : View
        {
            // The duration and easing are ignored in this stub and the target state is applied
            // straight after the add, whereas Zebble animates from the initial state to the target
            // over the duration.
            initialState?.Invoke(child);
            await parent.Add(child);
            targetState?.Invoke(child);
            return child;
        }

        /// <summary>
        /// Always null in this stub, whereas Zebble gives the animation currently running on the
        /// view, if there is one.
        /// </summary>
        public static Animation GetRunningAnimation(this View view) => null;

        /// <summary>The form for a view still being added: applies once the add completes.</summary>
        public static async Task<TView> RaiseGesturesOnUIThread<TView>(this Task<TView> adding) where TView : View
        {
            var view = await adding;
            view?.RaiseGesturesOnUIThread();
            return view;
        }

        public static void RedrawNative(this View view) { }

        public static Point GetBottomRight(this View view) => new(view.CalculateAbsoluteX() + view.ActualWidth, view.CalculateAbsoluteY() + view.ActualHeight);

        public static float CalculateAbsoluteBottom(this View view) => view.CalculateAbsoluteY() + view.ActualHeight;


        public static T Data<T>(this View view, string key) => view.Data.TryGetValue(key, out var value) && value is T t ? t : default;

        public static TView Data<TView>(this TView view, string key, object value) where TView : View { view.Data[key] = value; return view; }

        public static T As<T>(this View view) where T : View => view as T;

        public static Task<TView> AddTo<TView>(this TView view, View parent) where TView : View => parent.Add(view);

        public static System.Collections.Generic.IEnumerable<View> AllChildren(this View view) => view.AllChildren;
        public static System.Collections.Generic.IEnumerable<T> AllChildren<T>(this View view) => view.AllChildren.OfType<T>();
        public static System.Collections.Generic.IEnumerable<T> CurrentChildren<T>(this View view) => view.CurrentChildren.OfType<T>();
        public static System.Collections.Generic.IEnumerable<View> CurrentSiblings(this View view) => view.CurrentSiblings;
        public static System.Collections.Generic.IEnumerable<T> CurrentSiblings<T>(this View view) => view.CurrentSiblings.OfType<T>();

        static string PropertyName(LambdaExpression expression)
        {
            var body = expression.Body;
            while (body is UnaryExpression u) body = u.Operand;
            return (body as MemberExpression)?.Member.Name ?? throw new ArgumentException("Bind needs a property: " + expression);
        }

        static TView BindCore<TView>(TView view, string propertyName, Func<object> source, Func<object, object> converter) where TView : View
        {
            var value = source();
            var bindable = value as IBindable;
            void Apply() => Thread.UI.Run(() => SetProperty(view, propertyName, converter(bindable is null ? value : bindable.GetValue())));
            if (bindable != null)
            {
                Action onChanged = null;
                onChanged = () => { if (view.IsDisposing) bindable.Changed -= onChanged; else Apply(); };
                bindable.Changed += onChanged;
                SetProperty(view, propertyName, converter(bindable.GetValue()));

                // What the user types into a bound text input goes back to its bindable text.
                if (view is TextInput input && propertyName == nameof(TextInput.Text) && bindable is Bindable<string> text)
                    input.UserTextChanged.Handle(() => { if (text.Value != input.Text) text.Set(input.Text); });
            }
            else SetProperty(view, propertyName, converter(value));

            view.BindingRefreshers.Add(() =>
            {
                var current = source();
                SetProperty(view, propertyName, converter(current is IBindable b ? b.GetValue() : current));
            });
            return view;
        }

        /// <summary>Writes the value to the view's property (or field), converting what a stand-in must (text, colours, lengths, bindable values).</summary>
        internal static void SetProperty(object target, string propertyName, object value)
        {
            var type = target.GetType();
            var property = type.GetProperty(propertyName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.FlattenHierarchy);
            var field = property is null ? type.GetField(propertyName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance) : null;
            var targetType = property?.PropertyType ?? field?.FieldType;
            if (targetType is null) throw new MissingMemberException(type.Name, propertyName);

            if (value is IBindable inner && !targetType.IsInstanceOfType(value)) value = inner.GetValue();

            if (typeof(IBindable).IsAssignableFrom(targetType) && !targetType.IsInstanceOfType(value))
            {
                var existing = property != null ? property.GetValue(target) : field.GetValue(target);
                var setter = existing?.GetType().GetMethod("Set", new[] { targetType.GetProperty("Value")?.PropertyType ?? typeof(object) });
                setter?.Invoke(existing, new[] { Convert(value, targetType.GetProperty("Value")?.PropertyType) });
                return;
            }

            if (targetType == typeof(Length) && property != null)
            {
                ((Length)property.GetValue(target)).Set(value switch { Length l => l.Request, Length.LengthRequest r => r, _ => new Length.FixedLengthRequest(System.Convert.ToSingle(value ?? 0)) });
                return;
            }

            value = Convert(value, targetType);
            if (property != null)
            {
                if (property.CanWrite) property.SetValue(target, value);
            }
            else field.SetValue(target, value);
        }

        static object Convert(object value, Type targetType)
        {
            if (targetType is null || value is null) return value is null && targetType?.IsValueType == true && Nullable.GetUnderlyingType(targetType) is null ? Activator.CreateInstance(targetType) : value;
            if (targetType.IsInstanceOfType(value)) return value;
            var underlying = Nullable.GetUnderlyingType(targetType) ?? targetType;
            if (underlying == typeof(string)) return value.ToString();
            if (underlying == typeof(Color) && value is string s) return (Color)s;
            var implicitOperator = targetType.GetMethods(BindingFlags.Public | BindingFlags.Static)
                .FirstOrDefault(m => m.Name == "op_Implicit" && m.ReturnType == targetType && m.GetParameters()[0].ParameterType.IsInstanceOfType(value));
            if (implicitOperator != null) return implicitOperator.Invoke(null, new[] { value });
            if (underlying.IsEnum) return Enum.ToObject(underlying, value);
            if (value is IConvertible) return System.Convert.ChangeType(value, underlying);
            return value;
        }
    }

    /// <summary>Fluent setters of a view's own values.</summary>
    public static partial class ViewPropertySetterExtensions
    {
        public static TView Id<TView>(this TView view, string id) where TView : View { view.Id = id; return view; }
        public static TView CssClass<TView>(this TView view, string cssClass) where TView : View { view.CssClass = cssClass; return view; }
        public static TView Width<TView>(this TView view, Length.LengthRequest value) where TView : View { view.Width.Set(value); return view; }
        public static TView Height<TView>(this TView view, Length.LengthRequest value) where TView : View { view.Height.Set(value); return view; }
        public static TView Width<TView>(this TView view, float value) where TView : View { view.Width.Set(value); return view; }
        public static TView Height<TView>(this TView view, float value) where TView : View { view.Height.Set(value); return view; }
        public static TView Size<TView>(this TView view, float value) where TView : View => view.Width(value).Height(value);
        public static TView Size<TView>(this TView view, float width, float height) where TView : View => view.Width(width).Height(height);
        public static TView Size<TView>(this TView view, Length.LengthRequest value) where TView : View => view.Width(value).Height(value);
        public static TView Size<TView>(this TView view, Length.LengthRequest width, Length.LengthRequest height) where TView : View => view.Width(width).Height(height);
        public static TView Size<TView>(this TView view, double value) where TView : View => view.Size((float)value);
        public static TView Width<TView>(this TView view, double value) where TView : View => view.Width((float)value);
        public static TView Height<TView>(this TView view, double value) where TView : View => view.Height((float)value);
        public static TView X<TView>(this TView view, double value) where TView : View => view.X((float)value);
        public static TView Y<TView>(this TView view, double value) where TView : View => view.Y((float)value);
        public static TView ImageData<TView>(this TView view, byte[] imageData) where TView : ImageView { view.ImageData = imageData; return view; }
        public static TView FailedPlaceholderImagePath<TView>(this TView view, string path) where TView : ImageView { view.FailedPlaceholderImagePath = path; return view; }
        public static TView X<TView>(this TView view, float value = 0) where TView : View { view.X.Set(value); return view; }
        public static TView Y<TView>(this TView view, float value = 0) where TView : View { view.Y.Set(value); return view; }
        public static TView X<TView>(this TView view, Length.LengthRequest value) where TView : View { view.X.Set(value); return view; }
        public static TView Y<TView>(this TView view, Length.LengthRequest value) where TView : View { view.Y.Set(value); return view; }
        public static TView Opacity<TView>(this TView view, float value = 1) where TView : View { view.Opacity = value; return view; }
        public static TView Scale<TView>(this TView view, float value = 1) where TView : View { view.ScaleX = view.ScaleY = value; return view; }
        public static TView Scale<TView>(this TView view, float x, float y) where TView : View { view.ScaleX = x; view.ScaleY = y; return view; }
        public static TView ScaleX<TView>(this TView view, float value) where TView : View { view.ScaleX = value; return view; }
        public static TView ScaleY<TView>(this TView view, float value) where TView : View { view.ScaleY = value; return view; }
        public static TView Rotation<TView>(this TView view, float value = 0) where TView : View { view.Rotation = value; return view; }
        public static TView Absolute<TView>(this TView view, bool value = true, bool? visible = null) where TView : View
        {
            view.Css.Absolute = value;
            if (visible.HasValue) view.Visible = visible.Value;
            return view;
        }
        public static TView Ignored<TView>(this TView view, bool value = true) where TView : View { view.Ignored = value; return view; }
        public static TView Visible<TView>(this TView view, bool value = true) where TView : View { view.Visible = value; return view; }
        /// <summary>Makes the view invisible / visible; the view is returned (and can be awaited).</summary>
        public static TView Hide<TView>(this TView view) where TView : View { view.Visible = false; return view; }
        public static TView Show<TView>(this TView view) where TView : View { view.Visible = true; return view; }
        public static TView Enabled<TView>(this TView view, bool value = true) where TView : View { view.Enabled = value; return view; }
        public static TView ZIndex<TView>(this TView view, int value) where TView : View { view.Css.ZIndex = value; return view; }
        public static TView ClipChildren<TView>(this TView view, bool value = true) where TView : View { view.ClipChildren = value; return view; }
        public static TView BackgroundColor<TView>(this TView view, Color value) where TView : View { view.Css.BackgroundColor = value; return view; }
        public static TView Background<TView>(this TView view, Color color = null, string path = null, Alignment? alignment = null, Stretch? stretch = null) where TView : View
        {
            if (color != null) view.Css.BackgroundColor = color;
            if (path != null) view.Css.BackgroundImagePath = path;
            if (alignment != null) view.Css.BackgroundImageAlignment = alignment;
            if (stretch != null) view.Css.BackgroundImageStretch = stretch;
            return view;
        }
        public static TView BackgroundImagePath<TView>(this TView view, string path) where TView : View { view.Css.BackgroundImagePath = path; return view; }
        public static TView BackgroundImageStretch<TView>(this TView view, Stretch value) where TView : View { view.Css.BackgroundImageStretch = value; return view; }
        public static TView TextColor<TView>(this TView view, Color value) where TView : View { view.Css.TextColor = value; return view; }
        public static TView TextAlignment<TView>(this TView view, Alignment value = Zebble.Alignment.Center) where TView : View { view.Css.TextAlignment = value; return view; }
        public static TView Font<TView>(this TView view, float? size = null, bool? bold = null, bool? italic = null, string name = null, Color color = null) where TView : View
        {
            if (color != null) view.Css.TextColor = color;
            if (size.HasValue) view.Css.Font.Size = size.Value;
            if (bold.HasValue) view.Css.Font.Bold = bold.Value;
            if (italic.HasValue) view.Css.Font.Italic = italic.Value;
            if (name != null) view.Css.Font.Name = name;
            return view;
        }
        public static TView Font<TView>(this TView view, Font font) where TView : View { view.Css.Font = font; return view; }
        public static TView Border<TView>(this TView view, float? all = null, Color color = null, float? radius = null, float? top = null, float? right = null, float? bottom = null, float? left = null, float? width = null) where TView : View
        {
            view.Css.Border(all ?? width, top, right, bottom, left, color);
            if (radius.HasValue) view.Css.BorderRadius = radius.Value;
            return view;
        }
        public static TView BorderRadius<TView>(this TView view, float? all = null, float? topLeft = null, float? topRight = null, float? bottomRight = null, float? bottomLeft = null,
            float? top = null, float? right = null, float? bottom = null, float? left = null) where TView : View
        {
            var radius = view.Css.BorderRadius;
            if (top.HasValue) radius.TopLeft = radius.TopRight = top.Value;
            if (bottom.HasValue) radius.BottomLeft = radius.BottomRight = bottom.Value;
            if (left.HasValue) radius.TopLeft = radius.BottomLeft = left.Value;
            if (right.HasValue) radius.TopRight = radius.BottomRight = right.Value;
            if (all.HasValue) radius.TopLeft = radius.TopRight = radius.BottomRight = radius.BottomLeft = all.Value;
            if (topLeft.HasValue) radius.TopLeft = topLeft.Value;
            if (topRight.HasValue) radius.TopRight = topRight.Value;
            if (bottomRight.HasValue) radius.BottomRight = bottomRight.Value;
            if (bottomLeft.HasValue) radius.BottomLeft = bottomLeft.Value;
            return view;
        }
        public static TView Padding<TView>(this TView view, float? all = null, float? horizontal = null, float? vertical = null, float? top = null, float? right = null, float? bottom = null, float? left = null,
            float? start = null, float? end = null, float? topBottom = null, float? leftRight = null, float? All = null) where TView : View
        { view.Css.Padding(all ?? All, horizontal ?? leftRight, vertical ?? topBottom, top, right ?? end, bottom, left ?? start); return view; }
        public static TView Margin<TView>(this TView view, float? all = null, float? horizontal = null, float? vertical = null, float? top = null, float? right = null, float? bottom = null, float? left = null,
            float? start = null, float? end = null, float? topBottom = null, float? leftRight = null, float? All = null) where TView : View
        { view.Css.Margin(all ?? All, horizontal ?? leftRight, vertical ?? topBottom, top, right ?? end, bottom, left ?? start); return view; }
        /// <summary>Margins that follow other lengths (e.g. Root.Height(a => a / 6)).</summary>
        public static TView Margin<TView>(this TView view, Length.BindingLengthRequest top = null, Length.BindingLengthRequest right = null, Length.BindingLengthRequest bottom = null, Length.BindingLengthRequest left = null) where TView : View
        {
            if (top != null) view.Margin.Top.Set(top);
            if (right != null) view.Margin.Right.Set(right);
            if (bottom != null) view.Margin.Bottom.Set(bottom);
            if (left != null) view.Margin.Left.Set(left);
            return view;
        }
        /// <summary>Border widths given side by side (all, top, right, bottom, left) and the colour.</summary>
        public static TView Border<TView>(this TView view, float? all, float? top, float? right, float? bottom, float? left, Color color) where TView : View
            => view.Border(all, color, null, top, right, bottom, left);

        /// <summary>Centres the view in its container, both ways.</summary>
        public static TView Center<TView>(this TView view) where TView : View { view.Css.HorizontalCentered = view.Css.VerticalCentered = true; return view; }

        /// <summary>Rounds the corners: by the radius, or to a circle (half the smaller side).</summary>
        public static TView Round<TView>(this TView view, float? radius = null) where TView : View
        {
            view.Css.BorderRadius = radius ?? Math.Min(view.Width.CurrentValue, view.Height.CurrentValue) / 2;
            return view;
        }

        /// <summary>Awaiting a view (new X { ... } inside an initializer) gives the view itself.</summary>
        public static System.Runtime.CompilerServices.TaskAwaiter<TView> GetAwaiter<TView>(this TView view) where TView : View => Task.FromResult(view).GetAwaiter();

        /// <summary>Sets the direction of the stack's children.</summary>
        public static TStack Direction<TStack>(this TStack stack, RepeatDirection direction) where TStack : Stack { stack.Direction = direction; return stack; }
        public static TStack HorizontalAlignment<TStack>(this TStack stack, HorizontalAlignment alignment) where TStack : Stack { stack.HorizontalAlignment = alignment; return stack; }

        public static TView PlaceholderColor<TView>(this TView view, Color color) where TView : TextInput { view.PlaceholderColor = color; return view; }
        public static TView Placeholder<TView>(this TView view, string text) where TView : TextInput { view.Placeholder = text; return view; }

        /// <summary>The current size of the view.</summary>
        public static Size Size(this View view) => new(view.ActualWidth, view.ActualHeight);

        /// <summary>Applies several changes to the view as one update.</summary>
        public static TView ChangeInBatch<TView>(this TView view, Action<TView> change) where TView : View { change?.Invoke(view); return view; }

        /// <summary>Runs the change on the view and returns it.</summary>
        public static TView With<TView>(this TView view, Action<TView> change) where TView : View { change?.Invoke(view); return view; }

        public static TView CenterAlign<TView>(this TView view, bool value = true) where TView : View { view.Css.HorizontalCentered = value; return view; }
        public static TView MiddleAlign<TView>(this TView view, bool value = true) where TView : View { view.Css.VerticalCentered = value; return view; }
        public static TView CenterHorizontally<TView>(this TView view) where TView : View { view.Css.HorizontalCentered = true; return view; }
        public static TView CenterVertically<TView>(this TView view) where TView : View { view.Css.VerticalCentered = true; return view; }
        public static TView Wrap<TView>(this TView view, bool wrap = true) where TView : TextView { view.Wrap = wrap; return view; }
        public static TView Text<TView>(this TView view, string text) where TView : TextView { view.Text = text; return view; }
        public static TView Path<TView>(this TView view, string path) where TView : ImageView { view.Path = path; return view; }
        public static TView Alignment<TView>(this TView view, Alignment value) where TView : ImageView { view.Alignment = value; return view; }
        public static TView BoxShadow<TView>(this TView view, float xOffset = 0, float yOffset = 0, float blurRadius = 0, float expand = 0, Color color = null) where TView : View
        { view.Css.BoxShadow = new Shadow { XOffset = xOffset, YOffset = yOffset, BlurRadius = blurRadius, Expand = expand, Color = color }; return view; }

        /// <summary>Runs the action on the view (seen as the given type) and returns it.</summary>
        public static TView Perform<TView>(this TView view, Action<TView> action) { action?.Invoke(view); return view; }

        public static TView Stretch<TView>(this TView view, Stretch value = Zebble.Stretch.Fill) where TView : ImageView { view.Stretch = value; return view; }

        public static Gap Top(this Gap gap, float value) { gap.Top = value; return gap; }
        public static Gap Right(this Gap gap, float value) { gap.Right = value; return gap; }
        public static Gap Bottom(this Gap gap, float value) { gap.Bottom = value; return gap; }
        public static Gap Left(this Gap gap, float value) { gap.Left = value; return gap; }
        public static Gap Top(this Gap gap, double value) => gap.Top((float)value);
        public static Gap Right(this Gap gap, double value) => gap.Right((float)value);
        public static Gap Bottom(this Gap gap, double value) => gap.Bottom((float)value);
        public static Gap Left(this Gap gap, double value) => gap.Left((float)value);
        public static float Top(this Gap gap) => gap.Top.CurrentValue;
        public static float Right(this Gap gap) => gap.Right.CurrentValue;
        public static float Bottom(this Gap gap) => gap.Bottom.CurrentValue;
        public static float Left(this Gap gap) => gap.Left.CurrentValue;
    }

    /// <summary>Setters of a view's style values (view.Css / view.Style).</summary>
    public static partial class StylesheetPropertyExtensions
    {
        public static Length.PercentageLengthRequest Percent(this float value) => new(value);
        public static Length.PercentageLengthRequest Percent(this int value) => new(value);
        public static Length.PercentageLengthRequest Percent(this double value) => new((float)value);

        /// <summary>The automatic length (sized by the content).</summary>
        public static Length.LengthRequest Auto(this int value) => Length.Auto;

        public static Stylesheet Font(this Stylesheet style, float? size = null, bool? bold = null, bool? italic = null, string name = null, Color color = null)
        {
            if (size.HasValue) style.Font.Size = size.Value;
            if (bold.HasValue) style.Font.Bold = bold.Value;
            if (italic.HasValue) style.Font.Italic = italic.Value;
            if (name != null) style.Font.Name = name;
            if (color != null) style.TextColor = color;
            return style;
        }

        /// <summary>Border widths given side by side (all, top, right, bottom, left) and the colour.</summary>
        public static Stylesheet Border(this Stylesheet style, float? all = null, float? top = null, float? right = null, float? bottom = null, float? left = null, Color color = null)
        {
            var border = style.Border;
            if (all.HasValue) border.Width = border.Top = border.Right = border.Bottom = border.Left = all.Value;
            if (top.HasValue) border.Top = top.Value;
            if (right.HasValue) border.Right = right.Value;
            if (bottom.HasValue) border.Bottom = bottom.Value;
            if (left.HasValue) border.Left = left.Value;
            if (color != null) border.Color = color;
            return style;
        }

        public static Stylesheet TextAlignment(this Stylesheet style, Alignment value) { style.TextAlignment = value; return style; }

        public static Stylesheet Width(this Stylesheet style, Length.LengthRequest value) { style.Width = value; return style; }
        public static Stylesheet Height(this Stylesheet style, Length.LengthRequest value) { style.Height = value; return style; }
        public static Stylesheet Width(this Stylesheet style, float value) { style.Width = value; return style; }
        public static Stylesheet Height(this Stylesheet style, float value) { style.Height = value; return style; }

        public static Stylesheet Padding(this Stylesheet style, float? all = null, float? horizontal = null, float? vertical = null, float? top = null, float? right = null, float? bottom = null, float? left = null,
            float? start = null, float? end = null, float? topBottom = null, float? leftRight = null, float? All = null)
        {
            Set(style.Padding, all ?? All, horizontal ?? leftRight, vertical ?? topBottom, top, right ?? end, bottom, left ?? start);
            return style;
        }

        public static Stylesheet Margin(this Stylesheet style, float? all = null, float? horizontal = null, float? vertical = null, float? top = null, float? right = null, float? bottom = null, float? left = null,
            float? start = null, float? end = null, float? topBottom = null, float? leftRight = null, float? All = null)
        {
            Set(style.Margin, all ?? All, horizontal ?? leftRight, vertical ?? topBottom, top, right ?? end, bottom, left ?? start);
            return style;
        }

        static void Set(Gap gap, float? all, float? horizontal, float? vertical, float? top, float? right, float? bottom, float? left)
        {
            top ??= vertical ?? all;
            bottom ??= vertical ?? all;
            left ??= horizontal ?? all;
            right ??= horizontal ?? all;
            if (top.HasValue) gap.Top = top.Value;
            if (right.HasValue) gap.Right = right.Value;
            if (bottom.HasValue) gap.Bottom = bottom.Value;
            if (left.HasValue) gap.Left = left.Value;
        }
    }

    /// <summary>Helpers that the generated style files import statically.</summary>
    public static partial class __Css { }
}

namespace System
{
    public static partial class ZebbleStringExtensions
    {
        /// <summary>Whether the text holds the word as a whole word (between non-letters).</summary>
        public static bool ContainsWholeWord(string text, string word, bool caseSensitive = false)
        {
            if (string.IsNullOrEmpty(text) || string.IsNullOrEmpty(word)) return false;
            var options = caseSensitive ? Text.RegularExpressions.RegexOptions.None : Text.RegularExpressions.RegexOptions.IgnoreCase;
            return Text.RegularExpressions.Regex.IsMatch(text, @"(?<![\w-])" + Text.RegularExpressions.Regex.Escape(word) + @"(?![\w-])", options);
        }
    }

    public static partial class ZebbleExtensions
    {
        /// <summary>Runs the change on the object and returns it, for fluent set-up. Called by its full name: not an
        /// extension, so that x.Set(...) reaches the app's own Set extension without ambiguity.</summary>
        public static T Set<T>(T item, Action<T> change)
        {
            change?.Invoke(item);
            return item;
        }

        /// <summary>Runs a change that hands back the object (x => { ...; return x; }) and returns the object.</summary>
        public static T Set<T>(this T item, Func<T, T> change)
        {
            change?.Invoke(item);
            return item;
        }
    }
}
