/*
 * Empty view model with no state or behaviour of its own.
 */
namespace VM.Components
{
    using Zebble.Mvvm;

    class CelebrateLottie : ViewModel
    {
    }
}
