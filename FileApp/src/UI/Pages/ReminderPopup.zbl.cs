/*
 * Shows a popup for one reminder, passed in as a navigation parameter, where the user picks a time
 * with a rotator and then confirms, removes or cancels. The header shows the reminder's icon and
 * title, and the rotator starts at its stored time. Only one of Remove and Cancel is kept,
 * depending on whether the reminder is already active. Confirm and Remove change the reminder and
 * save it through SaveChanges, which closes the popup with the reminder's time as its result.
 * Cancel closes the popup with the rotator's value and saves nothing.
 */
namespace UI.Pages
{
    using Domain;
    using Zebble;
    using Zebble.Device;
    using System;
    using System.Threading.Tasks;
    using System.Collections.Generic;
    using Olive;
    
    using Zebble.Services;
    using Zebble.Services.Css;
    
    [Olive.EscapeGCop("Auto-generated")]
    [SourceCode("Views/Settings/ReminderPopup.zbl")]
    internal class ReminderPopup : Zebble.Page
    {
        public Stack Container = new Stack();
        public Stack UpRow = new Stack();
        public SolveRioTextView Title = new SolveRioTextView();
        public ImageView Icon = new ImageView();
        public SolveRioTextView SubTitle = new SolveRioTextView();
        public TimeRotator ReminderRotator = new TimeRotator();
        public Row ButtonContainer = new Row();
        public SolveRioButton RemoveButton = new SolveRioButton();
        public SolveRioButton CancelButton = new SolveRioButton();

        protected override async Task InitializeFromMarkup()
        {
            await base.InitializeFromMarkup();
            this.Container.Id ="Container";
            this.UpRow.Id ="UpRow";
            this.Title.Id ="Title";
            this.Title.Translate = true; 
            this.Title.Text = "Practice Reminders";
            var __center1 = new Center();
            this.Icon.Id ="Icon";
            this.Icon.Path = GetIcon(); 
            await __center1.Add(this.Icon, render : false);
            this.SubTitle.Id ="SubTitle";
            this.SubTitle.Translate = true; 
            this.SubTitle.Text = Reminder.Title;
            await this.UpRow.AddRange(
            this.Title,
            __center1,
            this.SubTitle); 
            this.ReminderRotator.Id ="ReminderRotator";
            this.ReminderRotator.Value = Reminder.Time;
            this.ButtonContainer.Id ="ButtonContainer";
            this.RemoveButton.Id ="RemoveButton";
            this.RemoveButton.CssClass ="red";
            this.RemoveButton.Text = "Remove";
            this.RemoveButton.On(x => x.Tapped, OnRemoved); 
            this.CancelButton.Id ="CancelButton";
            this.CancelButton.Text = "Cancel";
            this.CancelButton.On(x => x.Tapped, OnCanceled); 
            {var __solveRioButton1 = new SolveRioButton{CssClass = "green",Text = "OK"};
            __solveRioButton1.On(x => x.Tapped, OnConfirmed); 
            await this.ButtonContainer.AddRange(
            this.RemoveButton,
            this.CancelButton,
            __solveRioButton1); }await this.Container.AddRange(
            this.UpRow,
            this.ReminderRotator,
            this.ButtonContainer); 
            await this.Add(this.Container, render : false); 
        }
        /// <summary>
        /// The reminder is looked up from the navigation parameters on each access rather than
        /// stored in a field.
        /// </summary>
        Reminder Reminder => Nav.Param<Reminder>(nameof(ReminderPopup.Reminder));
        
        public string GetIcon() => "Images/ReminderIcons/" + Reminder.Icon;

        public override async Task OnInitializing() 
        {
            Title.CenterAlign(false);
            await base.OnInitializing();

            // A reminder counts as active when it is enabled and has a positive time; an inactive
            // one hides Remove, and an active one hides Cancel.
            if (!(Reminder.Enabled && Reminder.Time.TotalSeconds > 0))
                await RemoveButton.IgnoredAsync();
            else
                await CancelButton.IgnoredAsync();
        }

        async Task OnRemoved()
        {
            // The rotator is cleared, and only Enabled is changed on the reminder here; its Time
            // is not reassigned before saving.
            await ReminderRotator.RemoveTime();

            Reminder.Enabled = false;
            await SaveChanges();
        }

        async Task OnCanceled()
        {
            await ReminderRotator.RemoveTime();
            // Nothing is saved; the popup closes and returns the rotator's value as it stands
            // after RemoveTime.
            await Nav.HidePopUp(ReminderRotator.Value);
        }

        async Task OnConfirmed()
        {
            // ConfirmTime runs before Value is read, so the time copied into the reminder is the
            // confirmed one.
            ReminderRotator.ConfirmTime();

            Reminder.Enabled = true;
            Reminder.Time = ReminderRotator.Value;

            await SaveChanges();
        }

        async Task SaveChanges()
        {
            // The waiting indicator covers both the save and the popup closing, and it is hidden
            // only after both finish.
            await Waiting.Show();
            await Reminder.Save();
            await Nav.HidePopUp(Reminder.Time);
            await Waiting.Hide();
        }
    }
}
