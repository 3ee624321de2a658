/*
 * Shows a learning item's learnt percentage as a stepped progress image with a percentage label on
 * top, and explains that figure in an alert when tapped. The child views are added in
 * OnInitializing. The Learning setter only redraws once OnInitialized has run; before that,
 * OnInitialized's own ShowProgress call picks up whatever value was set. ShowProgress caches the
 * percentage in a field that the tap handler reuses for its message.
 */
using Domain;
using System;
using System.Threading.Tasks;
using Zebble;

namespace UI.Modules
{
    public sealed class DiagonalProgress : Canvas
    {
        public Learning Learning
        {
            get => learning;
            set
            {
                learning = value;
                if (IsInitialized) ShowProgress();
            }
        }

        ImageView ImageView = new ImageView().Height(100.Percent()).Alignment(Alignment.Center);
        TextView PercentageTextView = new TextView { CssClass = "annotation" }.TextAlignment(Alignment.Center).Size(100.Percent());
        Learning learning;
        bool IsInitialized;
        float Percentage;

        public override async Task OnInitializing()
        {
            await base.OnInitializing();
            await Add(ImageView);
            await Add(PercentageTextView.Absolute(true).X(0).Y(0));
            Tapped.Handle(OnTapped);
        }

        public override async Task OnInitialized()
        {
            await base.OnInitialized();
            ShowProgress();

            IsInitialized = true;
        }

        public void ShowProgress()
        {
            if (Learning != null)
            {
                Percentage = Learning.GetLearntPercentage();
                // Visibility follows UserSession.Knowledge.Lacks for this learning, so the whole
                // control can hide itself on each refresh.
                Visible = UserSession.Knowledge.Lacks(Learning);
            }

            // Rounds to the nearest ten to pick a step image: 67 gives 70 and
            // /Images/CardProgress/70.png. Math.Round rounds halves to even, so 25 gives 20.
            var entirePercentage = Math.Round(Percentage / 10f) * 10;
            PercentageTextView.Text(Percentage.ToString() + "%");
            ImageView.Path($"/Images/CardProgress/{entirePercentage}.png");
        }

        Task OnTapped()
        {
            var message = "";
            // The message has three parts: how the item was first met, remembering in daily
            // reviews, then the percentage cached by the last ShowProgress.
            if (!learning.IsEverLearnt())
                message += "You haven't started learning it.";
            else if (learning.LookUpCount == 0)
                message += "You've never properly looked it up in SolveRio.";
            else
            {
                message += "You first learnt about it " + Learning.DateFirstExposed().ToTimeDifferenceString();
                // LookUpCount includes the first lookup, so 3 lookups read as reviewed 2 more
                // times.
                if (learning.LookUpCount > 1)
                    message += ", and then reviewed it " + (learning.LookUpCount - 1).ToTimesString() + " more later";
                message += ".";
            }

            if (learning.RememberCount > 0)
                message += " You've remembered it " + learning.RememberCount.ToTimesString() + ".";
            else message += " You've never remembered it in a daily review before.";

            message += "\n\nTherefore you are " + (Percentage < 60).OnlyWhen("only ") + Percentage + "% likely to have learnt it for life.";

            return Alert.Show(Learning.Word.ToString(), message);
        }
    }
}
