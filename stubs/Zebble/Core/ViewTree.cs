// Stand-in for Zebble's view tree work: Add/Remove of children and the lifecycle (initializing, rendering, shown, dispose) run in memory.
namespace Zebble
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;

    public partial class View
    {
        bool isInitializing;

        protected virtual Task InitializeFromMarkup() => Task.CompletedTask;
        public virtual Task OnInitializing() => Task.CompletedTask;
        public virtual Task OnInitialized() => Task.CompletedTask;
        public virtual Task OnPreRender() => Task.CompletedTask;
        public virtual Task OnRendered() => Task.CompletedTask;
        protected virtual Task OnChildAdded(View view) => Task.CompletedTask;

        public async Task<TView> Add<TView>(TView child, bool awaitNative = false, bool render = true, bool requestLayout = true, bool awaitNativeAttachment = false, bool handleControlEvents = true,
            bool awaitNativeAddition = false, bool retainParent = false, bool setFocus = false, int? setIndex = null, bool shiftReposition = false, bool awaitNativeSubviews = false,
            bool animate = true, bool setParent = true, Action<TView> preAddAction = null, bool absoluteAdd = false, bool absoluteParent = false, bool waitUntilRendered = false) where TView : View
        {
            if (child is null) return null;
            preAddAction?.Invoke(child);
            return await AddAt(setIndex ?? children.Count, child, awaitNative);
        }

        public Task<TView> Add<TView>(TView child, AddOptions options) where TView : View => Add(child);

        public Task<TView> AddAt<TView>(int index, TView view, bool awaitNative = false, bool awaitNativeAddition = false) where TView : View => InsertAt(index, view, awaitNative);

        async Task<TView> InsertAt<TView>(int index, TView child, bool awaitNative) where TView : View
        {
            if (child is null) return null;
            if (IsDisposing) return child;
            child.parent?.children.Remove(child);
            child.parent = this;
            children.Insert(Math.Clamp(index, 0, children.Count), child);

            await child.ApplyCssToBranch();
            child.UpdateLengths();

            if (IsInitialized || isInitializing) await child.Initialize();
            if (isRendered) await child.DoRender();
            if (IsShown && child is not Zebble.Page) await child.RaiseShownRecursively(); // Nav shows pages itself

            await OnChildAdded(child);
            await ChildAdded.Raise(child);
            await child.ParentSet.Raise();
            return child;
        }

        public Task<TView> AddBefore<TView>(View sibling, TView child) where TView : View
        {
            var index = children.IndexOf(sibling);
            return AddAt(index < 0 ? children.Count : index, child);
        }

        public Task<TView> AddAfter<TView>(View sibling, TView child) where TView : View
        {
            var index = children.IndexOf(sibling);
            return AddAt(index < 0 ? children.Count : index + 1, child);
        }

        /// <summary>Adds the view to this view's parent, just before this view.</summary>
        public Task<TView> AddBefore<TView>(TView view) where TView : View => parent is null ? Task.FromResult(view) : parent.AddBefore(this, view);

        /// <summary>Adds the view to this view's parent, just after this view.</summary>
        public Task<TView> AddAfter<TView>(TView view) where TView : View => parent is null ? Task.FromResult(view) : parent.AddAfter(this, view);

        public async Task AddRange<TView>(IEnumerable<TView> items) where TView : View
        {
            foreach (var item in items.ToArray()) await Add(item);
        }

        public Task AddRange(params View[] items) => AddRange((IEnumerable<View>)items);

        public Task AddRange<TView>(params TView[] items) where TView : View => AddRange((IEnumerable<TView>)items);

        public async Task Remove(View child, bool awaitNative = false)
        {
            if (child is null || !children.Contains(child)) return;
            children.Remove(child);
            child.parent = null;
            await ChildRemoved.Raise(child);
            await child.Removed.Raise();
            if (child.ShouldDisposeWhenRemoved()) child.Dispose();
            UpdateLengths();
        }

        /// <summary>Takes the child out of the tree and keeps it alive (a page going on the back stack).</summary>
        internal async Task RemoveWithoutDispose(View child)
        {
            if (!children.Remove(child)) return;
            child.parent = null;
        }

        /// <summary>Whether Remove disposes this view (a view kept for re-adding answers false).</summary>
        protected virtual bool ShouldDisposeWhenRemoved() => true;

        /// <summary>Removes (and so disposes) the children, and with includingSelf this view too.</summary>
        public async Task ClearChildren(bool awaitNative = false, bool includingSelf = false, bool disposeChildren = true, bool disposeCurrentChildren = true)
        {
            foreach (var child in children.ToArray()) await Remove(child);
            if (includingSelf) await this.RemoveSelf();
        }

        /// <summary>Runs the initialization of this view and of the children it then holds.</summary>
        public async Task Initialize()
        {
            if (IsInitialized || isInitializing || IsDisposing) return;
            isInitializing = true;
            try
            {
                await Initializing.Raise();
                await InitializeFromMarkup();
                await OnInitializing();
                foreach (var child in children.ToArray()) await child.Initialize();
                IsInitialized = true;
                await OnInitialized();
                await Initialized.Raise();
            }
            finally { isInitializing = false; }
        }

        /// <summary>Runs pre-render and rendered steps of this view and its children, as a native renderer would.</summary>
        internal async Task DoRender()
        {
            if (isRendered || IsDisposing) return;
            if (!IsInitialized) await Initialize();
            await OnPreRender();
            await PreRendered.Raise();
            isRendered = true;
            // A view that fails to render is logged and left out, as a native renderer goes on with the rest of the page.
            foreach (var child in children.ToArray())
                try { await child.DoRender(); }
                catch (Exception ex) { Console.Error.WriteLine($"[Error] Failed to render {child.GetType().Name}: {ex.Message}"); }
            UpdateLengths();
            await OnRendered();
            await Rendered.Raise();
        }

        internal async Task RaiseShownRecursively()
        {
            if (IsDisposing) return;
            IsShown = true;
            await Shown.Raise();
            foreach (var child in children.ToArray()) await child.RaiseShownRecursively();
        }

        internal void UpdateLengths()
        {
            Width.UpdateIfRelative(); Height.UpdateIfRelative();
            X.Update(); Y.Update();
            foreach (var side in new[] { Padding.Top, Padding.Right, Padding.Bottom, Padding.Left, Margin.Top, Margin.Right, Margin.Bottom, Margin.Left })
                side.UpdateIfRelative();
            foreach (var child in children.ToArray()) child.UpdateLengths();
        }

        void OnCssChanged()
        {
            if (parent != null) ApplyCssToBranch();
        }

        /// <summary>Applies the matching CSS rules to this view and all views under it.</summary>
        public virtual async Task ApplyCssToBranch(bool skipUnrendered = false)
        {
            Services.CssEngine.Apply(this);
            foreach (var child in children.ToArray()) await child.ApplyCssToBranch(skipUnrendered);
        }


        public virtual void Dispose()
        {
            if (IsDisposing) return;
            IsDisposing = true;
            Disposing.Raise();
            foreach (var child in children.ToArray()) child.Dispose();
            IsDisposed = true;
        }
    }
}
