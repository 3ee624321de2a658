/*
 * Scroll view that fills its container and goes back to the top when its page is revisited. Once
 * initialised, it sizes its first Stack child to fill the container across the scroll direction
 * and to grow with its content along it. VStickyScroll fixes that direction to vertical.
 */
using System.Threading.Tasks;
using Olive;
using Zebble;

abstract class StickyScroll : ScrollView
{
    public StickyScroll() => this.Size(Length.AutoStrategy.Container);

    public override async Task OnInitializing()
    {
        await base.OnInitializing();
        await NowAndOnPageRevisiting(() => ScrollTo(0, 0, false)); // Resetting scrolling upon page revisiting, better user experience
    }

    public override async Task OnInitialized()
    {
        await base.OnInitialized();
        var content = AllChildren.FirstOrDefaultOfType<Stack>();
        if (content == null) return;

        if (Direction == RepeatDirection.Vertical)
            content.Size(width: Length.AutoStrategy.Container, height: Length.AutoStrategy.Content);
        else content.Size(width: Length.AutoStrategy.Content, height: Length.AutoStrategy.Container);
    }
}

class VStickyScroll : StickyScroll
{
    public VStickyScroll() => this.Set(a => a.Direction = RepeatDirection.Vertical);
}
