/*
 * Builds an absolutely positioned overlay that sits one layer above a given frame view and matches
 * its size. The overlay shows a semi-transparent floating panel holding a lock icon and a text
 * badge. The panel's background follows ShowLock, and the panel is hidden when ShowButton is
 * false. Inside it, the lock icon is hidden when ShowLock is false. OnInitializing ties the
 * overlay's height, width and z-order to Frame, so Frame must be set before initialization runs.
 */
using System.Threading.Tasks;
using Domain;
using Olive;
using Zebble;
using Zebble.Services.Css;

namespace UI.Modules
{
    [SourceCode("Components/BlurCover.zbl")]
    [Olive.EscapeGCop("Auto-generated")]
    class BlurCover : Stack
    {
        protected override async System.Threading.Tasks.Task InitializeFromMarkup()
        {
            await base.InitializeFromMarkup();
            Absolute = true;
            Style.ZIndex = 10;

            var stack = new Stack().Set(x => x.Style.Height(Length.AutoStrategy.Content));

            var floating = new Floating { Center = true, Opacity = 0.9f }
                .Bind(nameof(BackgroundColor), () => BGColor)
                .Bind(nameof(Ignored), () => ShowButton, x => !x)
                .Set(x => x.Style.Padding(22.5F))
                .Set(x => x.Style.BorderRadius = 7.5F);

            var center = new Center().Bind(nameof(Ignored), () => ShowLock, x => !x);
            var lockIcon = new Icon { Of = "lock", ForceLight = true, Lg = true };

            var label = new Bold(null)
                .Bind(nameof(Text), () => Text)
                .Bind(nameof(BackgroundColor), () => SolveRioColors.Violet)
                .Bind("TextColor", () => SolveRioColors.White)
                .Set(x => x.Style.Padding(vertical: 3.75F, horizontal: 7.5F))
                .Set(x => x.Style.Width = Length.AutoStrategy.Default)
                .Set(x => x.Style.BorderRadius = 5);

            await center.Add(lockIcon);
            await floating.AddRange(new View[] { center, label });
            await stack.Add(floating);
            await Add(stack);
        }

        /// <summary>
        /// Derived from ShowLock each time it is read: eggplant while the lock is shown,
        /// transparent otherwise.
        /// </summary>
        public Bindable<Color> BGColor => ShowLock.Get(x => x ? SolveRioColors.Eggplant : SolveRioColors.Transparent);
        public readonly Bindable<string> Text = new("Get Pro");
        public readonly Bindable<bool> ShowLock = new(true);
        public readonly Bindable<bool> ShowButton = new(true);


        public Bindable<bool> ShiftButton = new();
        public View Frame { private get; set; }

        public override async Task OnInitializing()
        {
            await base.OnInitializing();

            AutoFlash = false;
            Height.BindTo(Frame.Height);
            Width.BindTo(Frame.Width);
            // Keeps the cover just above the frame; for example, a frame at ZIndex 3 gets a cover
            // at 4.
            ZIndex = Frame.ZIndex + 1;
        }

        public override void Dispose()
        {
            base.Dispose();
            // Drops the frame reference so the disposed cover no longer holds on to it.
            Frame = null;
        }
    }
}
