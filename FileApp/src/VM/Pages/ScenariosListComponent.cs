using Zebble.Mvvm;

namespace VM.Pages
{
    /// <summary>
    /// Home's list of scenarios; the card shows its own preview.
    /// </summary>
    class ScenariosListComponent : ViewModel { }
}
