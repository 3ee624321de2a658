/*
 * Full-screen page model that adds nothing to FullScreen.
 */
namespace VM.Pages
{
    using Zebble;
    using Zebble.Mvvm;

    class ConversationView : FullScreen
    {
    }
}
