/*
 * Lets the user enter a birth year and saves it to the current user session after checking it
 * against a fixed range and the session's age group. The input is filled from the session and
 * restricted to integer entry. On save, DetectYear takes the largest number in the raw text and
 * the result is written back to the input. IsValid then checks it and shows a toast on failure,
 * and only a valid year is stored before the page navigates back.
 */
namespace UI.Pages
{
    using System;
    using System.Linq;
    using Domain;
    using Olive;
    using Olive.Security;
    using System.Threading.Tasks;
    
    using Zebble;
    using Zebble.Services;
    using Zebble.Services.Css;
    
    [Olive.EscapeGCop("Auto-generated")]
    [SourceCode("Views/Settings/AgeSetting.zbl")]
    internal class AgeSetting : Intro.GoalPage
    {
        public TextView BirthText = new TextView();
        public SolveRioTextInput BirthYear = new SolveRioTextInput();
        public PrimaryButton SaveButton = new PrimaryButton(null);

        protected override async Task InitializeFromMarkup()
        {
            await base.InitializeFromMarkup();
            this.Title ="Birth Year";
            var __row1 = new Row().Set(x=>x.Style.Margin.Bottom=10);
            this.BirthText.Id ="BirthText";
            this.BirthText.Text = "Birth Year";
            this.BirthText.CssClass ="label";
            this.BirthYear.Id ="BirthYear";
            this.BirthYear.Translate = true;
            this.BirthYear.Placeholder ="Year of Birth… (e.g. 1990)";
            this.BirthYear.Text = UserSession.Current.BirthYear;
            this.BirthYear.KeyboardActionType = KeyboardActionType.Next;
            this.BirthYear.TextMode = TextMode.Integer;
            await __row1.AddRange(
            this.BirthText,
            this.BirthYear);
            var __center1 = new Center();
            this.SaveButton.Id ="SaveButton";
            this.SaveButton.Text = "Save";
            this.SaveButton.On(x => x.Tapped, OnSaveButtonTapped).Set(x=>x.Style.Margin.Right=10); 
            await __center1.Add(this.SaveButton, render : false);
            await this.Wrapper.AddRange(
            __row1,
            __center1); 
        }
        public override async Task OnInitializing() 
        {
            await base.OnInitializing();
            this.BirthText.Translate();
            this.SaveButton.Translate();
        }
        async Task OnSaveButtonTapped()
        {
            string year;
            // Writing the detected year back to the field shows the user what was actually parsed;
            // when no number is found, the null int? becomes an empty string, which IsValid
            // rejects.
            BirthYear.Text = year = AgeSetting.DetectYear(BirthYear.Text).ToString();

            if (IsValid(year) == false) return;

            UserSession.Current.BirthYear = year.TrimOrEmpty();
            await Nav.Back();
        }
        
        public static int? DetectYear(string age)
        {
            // Splits on commas, slashes, backslashes and spaces, trims each piece, keeps the
            // pieces that parse as int and returns the largest, so "3/7/1995" gives 1995 and text
            // with no number gives null.
            return age.OrEmpty()
                      .Split(',', '/', '\\', ' ')
                      .Trim()
                      .Select(x => x.TryParseAs<int>())
                      .ExceptNull()
                      .MaxOrNull(x => x);
        }

        public static bool IsValid(string yearText)
        {
            // Text that cannot be parsed becomes 0, which is below the lower bound and fails.
            var year = yearText.TryParseAs<int>().GetValueOrDefault();
            // Accepted years run from 1940 up to two years before the current year, both ends
            // included.
            if (year < 1940 || year > DateTime.Now.Year - 2)
            {
                Alert.Toast("Please provide your correct Year of Birth.").RunInParallel();
                return false;
            }
            else
            {
                // Age is a difference of calendar years only, so before this year's birthday it is
                // one higher than the real age.
                var calculatedAge = DateTime.Now.Year - year;
                switch (UserSession.Current.AgeGroup)
                {
                    // A teenager must be 12 to 17: a year 15 years back gives age 15 and passes,
                    // while a year 20 years back fails.
                    case "Teenager":
                        if (calculatedAge < 12 || calculatedAge > 17)
                        {
                            Alert.Toast("Your Age and Age Group Does not match!").RunInParallel();
                            return false;
                        }
                        break;
                    case "Child":
                        // A child may be at most 12, so age 12 passes both the Child and the
                        // Teenager check.
                        if (calculatedAge > 12)
                        {
                            Alert.Toast("Your Age and Age Group Does not match!").RunInParallel();
                            return false;
                        }
                        break;
                    // Any other age group gets no age check.
                    default:
                        break;
                }
            }
            return true;
        }
    }
}
