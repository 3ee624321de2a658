// Stand-in for the radio button plug-in: a tapped button turns active, and the other buttons of its group
// (those in the nearest container that holds other radio buttons) turn inactive.
using System.Linq;

namespace Zebble.Plugin
{
    public class RadioButton : Canvas
    {
        public bool Active { get; set; }

        public RadioButton() => Tapped.Handle(() =>
        {
            for (var group = Parent; group != null; group = group.Parent)
            {
                var others = group.AllDescendents<RadioButton>().Where(x => x != this).ToArray();
                if (others.Length == 0) continue;
                foreach (var other in others) other.Active = false;
                break;
            }

            Active = true;
        });
    }
}
