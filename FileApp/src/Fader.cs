/*
 * A 40-high absolute overlay that stretches a fader image picked by the dark-theme setting.
 */
using UI;
using Zebble;

class Fader : Canvas
{
    public Fader()
    {

        this.Absolute().Height(40).ZIndex(100);

        BackgroundImageStretch = Stretch.Fill;

        BackgroundImagePath = "images/icons/fader" + "-dark".OnlyWhen(UIContext.IsDark()) + ".png";
    }
}
