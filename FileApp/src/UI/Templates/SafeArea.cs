/*
 * A canvas the height of the root view, padded below the device's top safe-area inset.
 */
namespace UI.Templates;

using Zebble;

public class SafeArea : Zebble.Canvas
{
    public SafeArea()
    {
        Height.Set(Zebble.View.Root.ActualHeight);
        Padding(top: Zebble.Device.Screen.SafeAreaInsets.Top);
    }
}
