/*
 * Shows a text prompt, focuses its input once shown, and returns the entered text.
 */
using System.Threading.Tasks;

namespace Zebble
{
    public static class PromptAlert
    {
        public static Task<string> Show(string title,
            string description = null)
        {
            return Alert.Prompt(title, description, p => p.WhenShown(() => p.Input.Focus()));
        }
    }
}
