/*
 * Checks whether a page of a given type is anywhere in the view model stack, with a shortcut for
 * Preferences.
 */
using System.Linq;
using Zebble.Mvvm;

namespace VM
{
    static class ViewModelExtensions
    {
        public static bool IsFrom<TPage>(this ViewModel full) where TPage : ViewModel => ViewModel.Stack.OfType<TPage>().Any();

        public static bool IsFromPreferences(this ViewModel full) => full.IsFrom<Pages.Preferences>();
    }
}
