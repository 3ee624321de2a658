/*
 * Lets the user pick a daily learning goal from Domain.GoalSetting.All. GetItems turns each goal
 * into a SettingOption whose Data holds its Time. OnPreRender marks the box matching the current
 * goal as active. A tap writes the chosen value to the session user's GoalMinsPerDay.
 */
using System.Collections.Generic;
using Intro;
using System.Linq;
using System.Threading.Tasks;
using Zebble;

namespace UI.Pages
{
    class GoalSetting : SingleSettingPage
    {
        public async override Task OnInitializing()
        {
            await base.OnInitializing();
            IntroTitle.Set("Set Your Goal");

            await descTxt.IgnoredAsync();
        }

        public async override Task OnPreRender()
        {
            await base.OnPreRender();

            var currentGoal = Domain.GoalSetting.Current.Time;
            foreach (var item in SettingBoxes)
            {
                var box = item as View;
                var setting = box.Data<SettingOption>("Setting");
                // The unboxing cast needs Data to hold an int, which GetItems sets from
                // setting.Time.
                var boxSetting = (int)setting.Data;
                var isSelected = boxSetting == currentGoal;
                await box.SetPseudoCssState("active", isSelected);
            }
        }

        protected async override Task BoxTapped(TouchEventArgs arg)
        {
            await base.BoxTapped(arg);

            ((Domain.UserInfo)Domain.UserSession.Current).GoalMinsPerDay = (int)Setting.Data;
        }

        protected async override Task OnContinueTapped()
        {
            // When opened from preferences, the page returns to its caller; otherwise the flow
            // moves on to Discover.
            if (Page.NavParams.ContainsKey("IsFromPreferences"))
                await Nav.Back();
            else await Nav.Forward<Discover>();
        }

        protected override List<SettingOption> GetItems()
        {
            var items = new List<SettingOption>();

            foreach (var setting in Domain.GoalSetting.All)
                items.Add(new SettingOption(setting.Title + " » " + setting.Daily)
                {
                    Description = "Learn " + setting.Description,
                    Data = setting.Time
                });

            return items;
        }
    }
}
