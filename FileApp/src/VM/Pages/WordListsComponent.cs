using Zebble.Mvvm;

namespace VM.Pages
{
    /// <summary>
    /// Home's word lists card; the card shows its own preview.
    /// </summary>
    class WordListsComponent : ViewModel { }
}
