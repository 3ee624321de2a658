/*
 * Shows a form for editing the first and last name of the current user session and writes the
 * edited values back to that session on save. InitializeFromMarkup builds two label-and-input rows
 * and a centred save button, and fills each input from UserSession.Current. OnInitializing then
 * translates the labels and the button text. Tapping save runs both names through IsValid, which
 * shows a toast and stops at the first failure, then stores the names and navigates back.
 */
namespace UI.Pages
{
    using System;
    using Domain;
    using Olive;
    using System.Threading.Tasks;
    using Zebble;
    using Zebble.Services.Css;
    
    [Olive.EscapeGCop("Auto-generated")]
    [SourceCode("Views/Settings/AccountInfoPage.zbl")]
    internal class AccountInfoPage : Intro.GoalPage
    {
        public TextView NameLabel = new TextView();
        public SolveRioTextInput FirstName = new SolveRioTextInput();
        public TextView FamilyLabel = new TextView();
        public SolveRioTextInput LastName = new SolveRioTextInput();
        public PrimaryButton SaveButton = new PrimaryButton(null);

        protected override async Task InitializeFromMarkup()
        {
            await base.InitializeFromMarkup();
            this.Title =string.Empty;
            var __row1 = new Row().Set(x=>x.Style.Margin.Bottom=10);
            this.NameLabel.Id ="NameLabel";
            this.NameLabel.Text = "First name";
            this.NameLabel.CssClass ="label";
            this.FirstName.Id ="FirstName";
            this.FirstName.Translate = true;
            this.FirstName.Placeholder ="First name";
            // The input starts with the stored session value, so saving without edits stores the
            // same name again.
            this.FirstName.Text = UserSession.Current.FirstName;
            this.FirstName.KeyboardActionType = KeyboardActionType.Next;
            await __row1.AddRange(
            this.NameLabel,
            this.FirstName);
            var __row2 = new Row().Set(x=>x.Style.Margin.Bottom=10);
            this.FamilyLabel.Id ="FamilyLabel";
            this.FamilyLabel.Text = "Last name";
            this.FamilyLabel.CssClass ="label";
            this.LastName.Id ="LastName";
            this.LastName.Translate = true;
            this.LastName.Placeholder ="Last name";
            this.LastName.Text = UserSession.Current.LastName;
            this.LastName.KeyboardActionType = KeyboardActionType.Done;
            await __row2.AddRange(
            this.FamilyLabel,
            this.LastName);
            var __center1 = new Center();
            this.SaveButton.Id ="SaveButton";
            this.SaveButton.Text = "Save";
            this.SaveButton.On(x => x.Tapped, OnSaveButtonTapped).Set(x=>x.Style.Margin.Right=10); 
            await __center1.Add(this.SaveButton, render : false);
            await this.Wrapper.AddRange(
            __row1,
            __row2,
            __center1); 
        }
        public override async Task OnInitializing() 
        {
            await base.OnInitializing();
            this.NameLabel.Translate();
            this.FamilyLabel.Translate();
            this.SaveButton.Translate();
        }
        async Task OnSaveButtonTapped()
        {
            // Validation stops at the first failure, so when the first name fails only its toast
            // appears and the last name is not checked.
            if (!IsValid(FirstName.Text)) return;
            if (!IsValid(LastName.Text, "last name")) return;

            // Text of only spaces, such as two spaces, has length 2 and passes IsValid but trims
            // to empty, so Or keeps the previous session value instead of storing a blank name.
            UserSession.Current.FirstName = FirstName.Text.TrimOrEmpty().Or(UserSession.Current.FirstName);
            UserSession.Current.LastName = LastName.Text.TrimOrEmpty().Or(UserSession.Current.LastName);

            await Nav.Back();
        }

        public static bool IsValid(string name, string displayName = "first name")
        {
            // OrEmpty makes null count as length 0, so null, empty and one-character input all
            // fail, while "Al" (length 2) passes.
            if (name.OrEmpty().Length <= 1)
            {
                // The toast is started without being awaited so the method can return false at
                // once; displayName fills the message, giving for example "Please enter your last
                // name.".
                Alert.Toast("Please enter your " + displayName + ".").RunInParallel();
                return false;
            }
            return true;
        }
    }
}
