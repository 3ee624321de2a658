// Stand-in for Zebble.Mvvm's Templates: pairs each view model type with the view the app declares for it
// (`class X : Page, ITemplate<VM.X>`) and builds that view for a view model instance.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace Zebble.Mvvm
{
    public static partial class Templates
    {
        static readonly Dictionary<Type, Type> ViewTypes = new();
        static readonly Dictionary<ViewModel, Page> Pages = new();
        static readonly ConditionalWeakTable<View, ViewModel> ModelsOfViews = new();

        [ThreadStatic] static Stack<ViewModel> building;

        /// <summary>The view model whose template is being built on this thread, if any (ViewModel.The gives it).</summary>
        internal static ViewModel Building => building?.Count > 0 ? building.Peek() : null;

        /// <summary>Finds every view of the assembly that declares ITemplate&lt;T&gt; and pairs it with T.</summary>
        public static void Register(Assembly assembly)
        {
            foreach (var type in assembly.GetTypes().Where(x => !x.IsAbstract && !x.ContainsGenericParameters && typeof(View).IsAssignableFrom(x)))
            {
                var viewModels = type.GetInterfaces()
                    .Where(x => x.IsGenericType && x.GetGenericTypeDefinition() == typeof(ITemplate<>))
                    .Select(x => x.GetGenericArguments()[0])
                    .Where(x => typeof(ViewModel).IsAssignableFrom(x));

                lock (ViewTypes)
                    foreach (var viewModel in viewModels)
                        if (!ViewTypes.TryGetValue(viewModel, out var existing) || existing.IsAssignableFrom(type))
                            ViewTypes[viewModel] = type;
            }
        }

        /// <summary>The view type declared for the view model type, if any.</summary>
        public static Type GetViewType(Type viewModelType)
        {
            lock (ViewTypes)
                for (var type = viewModelType; type != null && type != typeof(ViewModel); type = type.BaseType)
                    if (ViewTypes.TryGetValue(type, out var result)) return result;
            return null;
        }

        /// <summary>The page of the view model, built the first time (and again once disposed).</summary>
        public static Page GetOrCreate(ViewModel viewModel)
        {
            lock (Pages)
                if (Pages.TryGetValue(viewModel, out var existing) && !existing.IsDisposed) return existing;

            var type = GetViewType(viewModel.GetType());
            if (type is null || !typeof(Page).IsAssignableFrom(type)) return null;

            var result = (Page)Create(type, viewModel);
            lock (Pages) Pages[viewModel] = result;
            return result;
        }

        /// <summary>Builds a view of the given type for the view model: ViewModel.The gives it while the view is constructed.</summary>
        public static View Create(Type viewType, ViewModel viewModel)
        {
            (building ??= new()).Push(viewModel);
            try
            {
                var result = (View)Activator.CreateInstance(viewType, nonPublic: true);
                Attach(result, viewModel);
                return result;
            }
            finally { building.Pop(); }
        }

        internal static void Remember(ViewModel viewModel, Page page)
        {
            Attach(page, viewModel);
            lock (Pages) Pages[viewModel] = page;
        }

        internal static void Attach(View view, ViewModel viewModel)
        {
            if (view is null) return;
            ModelsOfViews.AddOrUpdate(view, viewModel);
        }

        /// <summary>The view model that the view was built for, if any.</summary>
        public static ViewModel ViewModelOf(View view)
        {
            if (view is null) return null;
            return ModelsOfViews.TryGetValue(view, out var result) ? result : null;
        }
    }
}
