/*
 * Shows the user's practice time against their daily goal, grouped by day, week or month as chosen
 * by the three Tap methods. Periods are rebuilt from the user's daily seconds report whenever the
 * range changes. Each Item shows its period's value as a percentage of the ideal for that range
 * and recomputes when the ideal changes. The daily goal text is set at construction and refreshed
 * through the static GoalChanged event.
 */
namespace VM.Components;

using Domain;
using Olive;
using Zebble.Mvvm;
using static Domain.DailyPoints;

class MyProgress : ViewModel
{
    public Bindable<bool> IsDailySelected => SelectedRangeType.Get(x => x == DateRangeType.Daily);
    public Bindable<bool> IsWeeklySelected => SelectedRangeType.Get(x => x == DateRangeType.Weekly);
    public Bindable<bool> IsMonthlySelected => SelectedRangeType.Get(x => x == DateRangeType.Monthly);

    readonly Bindable<DateRangeType> SelectedRangeType = new();

    Bindable<int> IdealValue => SelectedRangeType.Get(x =>
    {
        if (IsDailySelected) return User.GoalMinsPerDay;
        // The weekly ideal is seven daily goals and the monthly ideal uses the number of days in
        // the current month; for example, a 15-minute goal gives 105 weekly, or 450 in a 30-day
        // month.
        return IsWeeklySelected ? User.GoalMinsPerDay * 7 : User.GoalMinsPerDay * DateTime.Now.DaysInMonth();
    });

    public BindableCollection<Period> Periods => SelectedRangeType.Get(User.DailySeconds.Report);

    public CollectionViewModel<Item> Items => Periods.Get<Period, Period, Item>(x => x);

    public readonly Bindable<string> DailyGoalText = new();

    static Domain.User User => Domain.UserSession.Current;

    public MyProgress()
    {
        Domain.User.GoalChanged += OnUserGoalChanged;
        OnUserGoalChanged(0);
    }

    void OnUserGoalChanged(int newGoal) => DailyGoalText.Set(User.DailyGoalText());

    public void TapDaily() => SelectedRangeType.Set(DateRangeType.Daily);
    public void TapWeekly() => SelectedRangeType.Set(DateRangeType.Weekly);
    public void TapMonthly() => SelectedRangeType.Set(DateRangeType.Monthly);

    public Task TapDailyGoal() => VM.Pages.DailyGoal.Launch();

    public class Item : ViewModel<Period>
    {
        static MyProgress Parent => The<MyProgress>();

        public Bindable<string> Title => Source.Get(x => x.Title);
        public Bindable<string> Subtitle => Source.Get(x => x.Subtitle);
        public Bindable<bool> IgnoreSubtitle => Subtitle.Get(x => x.IsEmpty());
        public Bindable<double> Value => Source.Get(x => x.Value.AsPercentageOf(Parent.IdealValue));

        public Item()
        {
            Value.RefreshOn(Parent.IdealValue);
        }
    }
}
