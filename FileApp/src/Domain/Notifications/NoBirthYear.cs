/*
 * Mandatory in-app prompt asking for a birth year, shown without a push notification while the
 * user has none. Tapping it opens the age setting popup.
 */
using Olive;
using System.Threading.Tasks;
using VM.Pages;

namespace Domain.Notifications
{
    class NoBirthYear : WindowedMandatoryNotification
    {
        /// <summary>
        /// The Id includes the year and the week of the year, so it changes each calendar week.
        /// </summary>
        public override string Id => $"NoBirthYearNotif{System.DateTime.Today.Year}.{System.DateTime.Today.GetWeekOfYear()}";

        public override string Text => "Please enter your birth year";

        public override string ActionText => "Select";

        public override bool SendNotification => false;

        protected override System.DateTime StartTime => UserSession.Current.DateAdded;

        /// <summary>
        /// The window runs from signup to the end of today, so it is open on any day after signup.
        /// </summary>
        protected override System.DateTime EndTime => System.DateTime.Today.AddDays(1);

        public override Task OnTapped() => AgeSettingPopUp.Launch();

        public override async Task<bool> IsRelevant(User user) => await base.IsRelevant(user) && UserSession.Current.BirthYear.IsEmpty();
    }
}
