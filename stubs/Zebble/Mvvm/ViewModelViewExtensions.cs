// Stand-in for Zebble.Mvvm's view helpers: gives a template view (e.g. a list item) the view model it shows.
using System.Reflection;

namespace Zebble
{
    public static class ViewModelViewExtensions
    {
        /// <summary>
        /// Sets the view's Model: to the value when it is a view model of the Model's type, or else to a new view
        /// model of that type whose Source is the value.
        /// </summary>
        public static TView SetViewModelValue<TView>(this TView view, object value) where TView : View
        {
            if (view is null) return view;
            const BindingFlags Flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
            var field = view.GetType().GetField("Model", Flags);
            var property = field is null ? view.GetType().GetProperty("Model", Flags) : null;
            var type = field?.FieldType ?? property?.PropertyType;
            if (type is null || !typeof(Mvvm.ViewModel).IsAssignableFrom(type)) return view;

            var model = value as Mvvm.ViewModel;
            if (model is null || !type.IsInstanceOfType(model))
            {
                model = (Mvvm.ViewModel)System.Activator.CreateInstance(type, nonPublic: true);
                if (model is Mvvm.IViewModelOf item) item.SourceValue = value;
            }

            if (field != null) field.SetValue(view, model);
            else if (property.CanWrite) property.SetValue(view, model);
            Mvvm.Templates.Attach(view, model);
            return view;
        }
    }
}
