/*
 * Modal that plays a looping, auto-playing video from the Url navigation parameter and shows a
 * Select button. Tapping Select hides the popup, then runs the Accept action the opener passed.
 * InitializeFromMarkup builds the player and buttons, and OnInitializing reads both parameters.
 */
using System;
using System.Threading.Tasks;
using Zebble;
using Zebble.Plugin;

namespace UI.Pages
{
    [EscapeGCop("Auto-generated")]
    public class PreviewVideoPopup : BaseModal
    {
        public VideoPlayer Player;
        System.Action DoSelect;

        protected override async Task InitializeFromMarkup()
        {
            await base.InitializeFromMarkup();
            // The height of 200 and grey background are set in code, so the player has visible
            // size before any video loads.
            Player = new VideoPlayer { Id = "Player", Loop = true, AutoPlay = true }.Set(x => x.Style.Height = 200).Set(x => x.Style.BackgroundColor = "#aaa");
            var buttonsStack = new Stack();
            var buttonsCenter = new Center();
            await buttonsCenter.Add(new PrimaryButton { Text = "Select", CssClass = "happy" }.On(x => x.Tapped, Select));
            await buttonsStack.Add(buttonsCenter);
            await Content.Add(Player);
            await BottomButtons.Add(buttonsStack);
        }

        public override async Task OnInitializing()
        {
            await base.OnInitializing();
            Header.Margin.Bottom(0);
            DoSelect = Nav.Param<System.Action>("Accept");
            // The player's Path is assigned only once the popup is shown, so loading and autoplay
            // start after display.
            await WhenShown(() => Player.Path = Nav.Param<string>("Url"));
        }

        async Task Select()
        {
            // The popup is hidden before the callback runs, so whatever the callback does happens
            // with the popup already closed.
            await Nav.HidePopUp();
            DoSelect();
        }
    }
}
