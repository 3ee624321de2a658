/*
 * A stack that, when Play becomes true, runs the Animation callback on its first descendant of
 * type T over one second, sizing itself by the given strategies.
 */
using System;
using System.Threading.Tasks;
using Zebble;

class Animator<T> : Stack where T : View
{
    public Action<T> Animation { private get; set; }
    public Length.AutoStrategy HeightLength { get; set; }
    public Length.AutoStrategy WidthLength { get; set; }

    public override async Task OnPreRender()
    {
        await base.OnPreRender();
        this.Height(HeightLength).Width(WidthLength);
    }

    public bool Play
    {
        get => play;
        set
        {
            // Stores the value first, so setting false is recorded but never animates.
            if (!(play = value)) return;
            if (Animation == null) return;

            this.Animate(new Animation
            {
                Duration = 1.Seconds(),
                Change = () => Animation.Invoke(FindDescendent<T>())
            }).GetAwaiter();
        }
    }
    bool play;
}
