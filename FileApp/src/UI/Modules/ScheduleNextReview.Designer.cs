namespace UI.Modules
{
    using Domain;
    using Olive;
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using UI;
    using UI.Pages;
    using Zebble;
    using Zebble.Services.Css;

    [Olive.EscapeGCop("Auto-generated"), SourceCode("Views/Definition/ScheduleNextReview.zbl")]
    partial class ScheduleNextReview : Zebble.Row
    {
        public Zebble.Row Steps = new();
        public Zebble.Row Button = new();
        public SolveRioTextView ReviewText = new();

        protected override async Task InitializeFromMarkup()
        {
            await base.InitializeFromMarkup();

            ClipChildren = true;

            var __stack1 = new Stack { Ignored = Forgot || Learning.RememberCount == 0, BackgroundColor = SolveRioColors.TintedFrame }
                .On(x => x.Tapped, ProgressTapped)
                .Set(x => x.Style.Width = 130)
                .Set(x => x.Style.Padding(vertical: 10, horizontal: 20));

            var __light1 = new Light { Text = "Remembered" }
                .Set(x => x.Style.Font.Size = 13)
                .Set(x => x.Style.Opacity = 0.8f);

            var __light2 = new Light { Text = TimesRemembered() }
                .Set(x => x.Style.Font.Size = 13)
                .Set(x => x.Style.Opacity = 0.8f);

            Steps.Id = "Steps";
            Steps.Set(x => x.Style.Margin.Top = 5);

            var __canvas1 = new Canvas { CssClass = "step" };

            var __canvas2 = new Canvas { CssClass = "step" };

            var __canvas3 = new Canvas { CssClass = "step" };

            var __canvas4 = new Canvas { CssClass = "step" };

            var __canvas5 = new Canvas { CssClass = "step" };

            var __canvas6 = new Canvas { CssClass = "step" };

            var __canvas7 = new Canvas { CssClass = "step" };

            var __canvas8 = new Canvas { CssClass = "step" };

            var __canvas9 = new Canvas { CssClass = "step" };

            var __canvas10 = new Canvas { CssClass = "step" };

            var __canvas11 = new Canvas { CssClass = "step" };

            Button.Id = "Button";

            Button.Set(x => x.Style.Padding(15));

            ReviewText.Id = "ReviewText";
            ReviewText.Translate = true;
            ReviewText.Text = Learning.GetNextReviewNote();
            ReviewText.BackgroundColor = ButtonColor();

            ReviewText
                .On(x => x.Tapped, AcceptReview)
                .Set(x => x.Style.Height = 52)
                .Set(x => x.Style.TextColor = Colors.White)
                .Set(x => x.Style.TextAlignment = Alignment.Middle)
                .Set(x => x.Style.TextAlignment = Alignment.Middle)
                .Set(x => x.Style.BorderRadius.TopLeft = 26f)
                .Set(x => x.Style.BorderRadius.BottomLeft = 26f);

            var __imageView1 = new ImageView { Path = "Images/icons/white/chevron-down.png", Ignored = Learning.InLearningProcess, BackgroundColor = ButtonColor().Darken(20), Alignment = Alignment.Middle }
                .On(x => x.Tapped, MoreTapped)
                .Set(x => x.Style.Height = 52)
                .Set(x => x.Style.Width = 52)
                .Set(x => x.Style.Padding(vertical: 14, horizontal: 0))
                .Set(x => x.Style.BorderRadius.TopRight = 26f)
                .Set(x => x.Style.BorderRadius.BottomRight = 26f);

            await Steps.AddRange(new View[] { __canvas1, __canvas2, __canvas3, __canvas4, __canvas5, __canvas6, __canvas7, __canvas8, __canvas9, __canvas10, __canvas11 });

            await __stack1.AddRange(new View[] { __light1, __light2, Steps });

            await Button.AddRange(new View[] { ReviewText, __imageView1 });

            await AddRange(new View[] { __stack1, Button });
        }

    }

}
