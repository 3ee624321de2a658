// Stand-in for Zebble.Mvvm's ViewModel: one shared instance per type (The<T>), and navigation between the
// screens of view models (Go, Forward, Back, ShowPopUp, HidePopUp) that shows their template pages through Nav.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Olive;

namespace Zebble.Mvvm
{
    public abstract partial class ViewModel
    {
        static readonly Dictionary<Type, ViewModel> Instances = new();

        /// <summary>Gives every bindable field that the view model declares without a value (Bindable, TwoWayBindable,
        /// BindableCollection, CollectionViewModel) a new empty one, so that the view model can be used at once.</summary>
        protected ViewModel()
        {
            for (var type = GetType(); type != null && type != typeof(ViewModel); type = type.BaseType)
                foreach (var field in type.GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public |
                    System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.DeclaredOnly))
                    if (typeof(IBindable).IsAssignableFrom(field.FieldType) && !field.FieldType.IsAbstract && field.GetValue(this) is null
                        && field.FieldType.GetConstructor(Type.EmptyTypes) != null)
                        field.SetValue(this, Activator.CreateInstance(field.FieldType));
        }

        /// <summary>The full screens under the current one, the latest on top.</summary>
        public static System.Collections.Generic.Stack<ViewModel> Stack { get; } = new();

        static ViewModel page;

        /// <summary>The current full screen: the view model of the page Nav shows under any pop-up.</summary>
        public static ViewModel Page => Templates.ViewModelOf(Nav.CurrentHostPage) ?? page;

        /// <summary>The view model of the pop-up shown on top, if any.</summary>
        public static ViewModel Modal => Nav.CurrentPage is PopUp popUp ? Templates.ViewModelOf(popUp.GetView() as Zebble.Page) : null;

        public static ViewModel ActiveScreen => Modal ?? Page;

        public static DialogsViewModel Dialogs => DialogsViewModel.Current;

        /// <summary>The shared instance of the type; while the template of a view model is being built, that view model.</summary>
        public static T The<T>() where T : ViewModel
        {
            if (Templates.Building is T building) return building;
            lock (Instances)
            {
                if (Instances.TryGetValue(typeof(T), out var result)) return (T)result;
                var created = (T)Activator.CreateInstance(typeof(T), nonPublic: true);
                Instances[typeof(T)] = created;
                return created;
            }
        }

        public static bool CanGoBack() => Stack.Any();

        /// <summary>Shows the screen of T and clears the back stack.</summary>
        public static Task Go<T>(Action<T> setup = null, PageTransition transition = PageTransition.Fade) where T : ViewModel =>
            Navigate(Prepare(setup), transition, forward: false);

        public static Task Go<T>(PageTransition transition) where T : ViewModel => Go<T>(null, transition);

        /// <summary>Shows the screen of T on top of the current one, which Back returns to.</summary>
        public static Task Forward<T>(Action<T> setup = null, PageTransition transition = PageTransition.SlideForward) where T : ViewModel =>
            Navigate(Prepare(setup), transition, forward: true);

        public static Task Forward<T>(PageTransition transition) where T : ViewModel => Forward<T>(null, transition);

        /// <summary>Shows this view model's screen on top of the current one.</summary>
        public Task Forward(PageTransition transition = PageTransition.SlideForward) => Navigate(this, transition, forward: true);

        static T Prepare<T>(Action<T> setup) where T : ViewModel
        {
            var result = The<T>();
            setup?.Invoke(result);
            return result;
        }

        /// <summary>The screen whose arrival is being completed; navigating to it again from there changes nothing.</summary>
        static ViewModel Completing;

        static async Task Navigate(ViewModel target, PageTransition transition, bool forward)
        {
            // Screens change on the UI thread, also when work on another thread navigates.
            if (!Thread.UI.IsRunning()) { await Thread.UI.Run(() => Navigate(target, transition, forward)); return; }
            if (target == Completing && target == page) return;
            var from = Page;
            var template = Templates.GetOrCreate(target);
            if (template is null) throw new InvalidOperationException("No template page is registered for " + target.GetType().FullName);

            from?.LeaveStarted();
            if (forward && from != null && from != target) Stack.Push(from);
            if (!forward) Stack.Clear();
            await target.Start();
            page = target;

            if (forward) await Nav.Forward(template, transition: transition);
            else await Nav.Go(template, transition: transition);

            from?.LeaveCompleted();
            (var completing, Completing) = (Completing, target);
            try { await target.NavigationCompletedAsync(); }
            finally { Completing = completing; }
        }

        /// <summary>Returns to the screen under the current one.</summary>
        public static async Task Back(PageTransition transition = PageTransition.SlideBack)
        {
            if (Modal != null) { await HidePopUp(); return; }
            if (!Stack.TryPop(out var target)) { await Nav.Back(transition); return; }

            var from = Page;
            var template = Templates.GetOrCreate(target);
            from?.LeaveStarted();
            await target.Start();
            page = target;

            if (Nav.Stack.TryPeek(out var previous) && previous == template) await Nav.Back(transition);
            else await Nav.Go(template, transition: transition);

            from?.LeaveCompleted();
            await target.NavigationCompletedAsync();
        }

        /// <summary>Returns to the latest screen of type T on the stack, or shows it when there is none.</summary>
        public static async Task Back<T>(PageTransition transition = PageTransition.SlideBack) where T : ViewModel
        {
            if (!Stack.OfType<T>().Any()) { await Go<T>(transition: transition); return; }
            while (Stack.Count > 1 && Stack.Peek() is not T) Stack.Pop();
            await Back(transition);
        }

        /// <summary>Shows the screen of T as a pop-up over the current screen.</summary>
        public static async Task ShowPopUp<T>(Action<T> setup = null, PageTransition transition = PageTransition.DropDown) where T : ViewModel
        {
            var target = Prepare(setup);
            var template = Templates.GetOrCreate(target);
            if (template is null) throw new InvalidOperationException("No template page is registered for " + target.GetType().FullName);

            await target.Start();
            await Nav.ShowPopUp(template, transition: transition);
            await target.NavigationCompletedAsync();
        }

        public static Task ShowPopUp<T>(PageTransition transition) where T : ViewModel => ShowPopUp<T>(null, transition);

        /// <summary>Hides the pop-up shown on top.</summary>
        public static async Task HidePopUp()
        {
            var modal = Modal;
            modal?.LeaveStarted();
            await Nav.HidePopUp();
            modal?.LeaveCompleted();
        }

        /// <summary>Shows the current screen again, built anew.</summary>
        public static async Task Reload()
        {
            var target = Page;
            await Nav.Reload();
            if (target != null && Nav.CurrentHostPage is Zebble.Page reloaded) Templates.Remember(target, reloaded);
        }

        protected virtual void NavigationStarted() { }
        protected virtual void NavigationCompleted() { }
        protected virtual void LeaveStarted() { }
        protected virtual void LeaveCompleted() { }

        /// <summary>The screen's arrival begins: NavigationStarted, then NavigationStartedAsync (which a screen's NavigationStarted may also call).</summary>
        Task Start() { NavigationStarted(); return NavigationStartedAsync(); }

        protected virtual Task NavigationStartedAsync() => Task.CompletedTask;
        protected virtual Task NavigationCompletedAsync() { NavigationCompleted(); return Task.CompletedTask; }
    }

    /// <summary>A view model that shows one item of type T, held in Source.</summary>
    public abstract class ViewModel<T> : ViewModel, IViewModelOf
    {
        public readonly Bindable<T> Source = new();

        object IViewModelOf.SourceValue { get => Source.Value; set => Source.Set((T)value); }
        Type IViewModelOf.SourceType => typeof(T);
    }

    /// <summary>Lets Mvvm set the source of a ViewModel&lt;T&gt; without knowing T.</summary>
    interface IViewModelOf
    {
        object SourceValue { get; set; }
        Type SourceType { get; }
    }

    /// <summary>A view model of a whole screen.</summary>
    public abstract class FullScreen : ViewModel { }

    /// <summary>A view model of a pop-up.</summary>
    public abstract class ModalScreen : ViewModel { }
}
