/*
 * Shows an onboarding reminder prompt with a title, intro text, an image and two buttons. Select
 * requests permission for local notifications, then forwards to ReminderTimes. Skip forwards to
 * GoalSetting with a fromReminder flag. An analytics progress step is recorded while the page
 * initializes.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Domain;
using Zebble;
using Zebble.Device;

namespace UI.Pages
{
    using static ZebbleExtensions;
    using static ViewExtensions;
    using static ViewPropertySetterExtensions;
    using static StylesheetPropertyExtensions;

    [EscapeGCop("Auto-generated")]
    public class GoalSettingReminder : Intro.GoalPage
    {
        public PrimaryButton NoButton, YesButton;

        protected override async Task InitializeFromMarkup()
        {
            await base.InitializeFromMarkup();

            Title = string.Empty;
            CssClass = "green";

            var title = new TextView{ Text="Reminder", CssClass="title" }.Set(x => x.Style.Margin.Bottom = 20);
            var intro = new TextView{ Text="Make learning your daily habit.", CssClass="intro" };
            var image = new ImageView { Path="images/Reminder.png" }.Set(x => x.Style.Height = 150)
                    .Set(x => {x.Style.Margin(null,0,20,null,null,null,null);})
                    .Set(x => {x.Style.BackgroundImageAlignment=Alignment.Middle;});

            var row = new Row().Set(x => x.Style.TextAlignment = Alignment.Middle);

            NoButton = new PrimaryButton{ Id = nameof(NoButton), Text="Skip" }.Set(x => x.Style.Margin.Right = 10)
                .On(x => x.Tapped, NoButtonTapped);
            YesButton = new PrimaryButton{ Id = nameof(YesButton), Text="Select", CssClass = "happy" }
                .On(x => x.Tapped, YesButtonTapped);

            await row.AddRange(new View[] { NoButton, YesButton });
            // Content goes into Wrapper, which comes from the GoalPage base.
            await Wrapper.AddRange(new View[] { title, intro, image, row });
        }

        async Task YesButtonTapped()
        {
            // The permission result is not checked, so navigation to ReminderTimes goes ahead
            // either way.
            await Device.Permissions.Request(Device.Permission.LocalNotifications);
            await Nav.Forward<ReminderTimes>();
        }

        public override async Task OnInitializing()
        {
            await base.OnInitializing();

            Analytics.Onboarding.Progress("9 reminder");
        }

        /// <summary>
        /// Passes fromReminder = true as a navigation parameter to GoalSetting.
        /// </summary>
        Task NoButtonTapped() => Nav.Forward<GoalSetting>(new { fromReminder = true });
    }
}
