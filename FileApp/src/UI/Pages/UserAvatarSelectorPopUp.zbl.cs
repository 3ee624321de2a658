/*
 * Pop-up titled "Choose your avatar" that lays out the view model's avatar items in a flowing
 * layout. Each ItemView takes a fifth of its parent's width and shows one circular avatar whose
 * height follows its width. Tapping an avatar calls that item model's Tap, and closing goes
 * through the popup model's TapClose.
 */
using Zebble.Services.Css;
namespace UI.Pages
{
    using VM.Pages;
    using SolveRio;

    [EscapeGCop("Auto-generated")]
    [CacheView]
    [SourceCode("Views/Misc/Profile/Widgets/UserAvatarSelectorPopUp.zbl")]
    class UserAvatarSelectorPopUp : BaseFittedPopUp, ITemplate<VM.Pages.UserAvatarSelectorPopUp>
    {
        public VM.Pages.UserAvatarSelectorPopUp Model = ViewModel.The<VM.Pages.UserAvatarSelectorPopUp>();

        protected override async Task InitializeFromMarkup()
        {
            await base.InitializeFromMarkup();

            Title = "Choose your avatar";
            await Content.Add(new SmartFlow<VM.Pages.UserAvatarSelectorPopUp.Item, ItemView>
                {
                    DataSource = Model.Items
                });
        }
        public override Task TapClose() => Model.TapClose();

        [EscapeGCop("Auto-generated")]
        [CacheView]
        [SourceCode("Views/Misc/Profile/Widgets/UserAvatarSelectorPopUp.zbl")]
        public class ItemView : Spacer, ITemplate<VM.Pages.UserAvatarSelectorPopUp.Item>
        {
            public VM.Pages.UserAvatarSelectorPopUp.Item Model = ViewModel.The<VM.Pages.UserAvatarSelectorPopUp.Item>();
            public Avatar Avatar = new Avatar();

            public ItemView()
            {
                // The width binding needs a parent, so it waits for ParentSet. For example, a
                // parent 300 wide gives items 60 wide, five to a row.
                ParentSet.Handle(() =>
                    Width.BindTo(Parent.Width, rw => rw / 5));
            }

            protected override async Task InitializeFromMarkup()
            {
                await base.InitializeFromMarkup();
                Xs = true;

                Avatar.Id = "Avatar";
                Avatar.Circle = true;
                // Height is bound to the avatar's own width so the circle stays round, while width
                // follows the container.
                Avatar.Bind("Path", () => Model.Path)
                    .On(x => x.Tapped, () => Model.Tap())
                    .Set(x => x.Style.Height = new Length.BindingLengthRequest(Avatar.Width, a => a))
                    .Set(x => x.Style.Width = Length.AutoStrategy.Container);

                await Add(Avatar);
            }
        }
    }
}
