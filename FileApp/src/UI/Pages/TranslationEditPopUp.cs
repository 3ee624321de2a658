/*
 * Partial declaration giving the translation pop-up its view model and the layout that holds
 * translation views.
 */
using VM.Pages;
using Zebble.Mvvm;

namespace UI.Pages
{
    partial class TranslationEditPopUp
    {
        public VM.Pages.TranslationEditPopUp Model = ViewModel.The<VM.Pages.TranslationEditPopUp>();
        public CenteredFlowLayout Translations = new();
    }
}
