#pragma warning disable
using Zebble;

namespace UI.Pages
{
    using System;
    
    [Zebble.CacheView]
    [Olive.EscapeGCop("Auto-generated")]
    [Zebble.Services.Css.SourceCode("Views/Milestone/Milestones.zbl")]
    partial class Milestones : NavBarPage, Zebble.ITemplate<VM.Pages.Milestones>
    {
        [Zebble.CacheView]
        [Olive.EscapeGCop("Auto-generated")]
        [Zebble.Services.Css.SourceCode("Views/Milestone/Milestones.zbl")]
        public partial class MilestoneRow : Zebble.Stack, Zebble.ITemplate<VM.Pages.Milestones.Item>
        {
            /// <summary>
            /// Builds a milestone row from markup: an animated image on the left, target and reward
            /// text in the middle, and a help icon or claim button on the right.
            /// </summary>
            protected override async System.Threading.Tasks.Task InitializeFromMarkup()
            {
                await base.InitializeFromMarkup();
                this.Height(Zebble.Length.AutoStrategy.Content);
                Style.Padding.Bottom(15f);
                RowContent.Id = "RowContent";
                // The row body has a fixed height of 85, and the row adds 15 of bottom padding, so
                // each row takes about 100. This matches the list's ItemSize.
                RowContent.Bind(x => x.BackgroundColor, () => Model.RowContentBackground).Set(x => x.Style.Height = 85).Set(x => x.Style.Padding(10f)).Set(x => x.Style.BorderRadius = 5);
                var __fittedMiddle1 = new FittedMiddle();
                // The image, target text and reward text share the same Opacity and PlayAnimation
                // bindings, so all three fade in together when the model starts the animation.
                var __animator1 = new Animator<Icon>{Animation=x=>x.Opacity(1)}.Bind(x => x.Opacity, () => Model.Opacity).Bind(x => x.Play, () => 
                    Model.PlayAnimation);
                MilestoneImage.Id = "MilestoneImage";
                MilestoneImage.Xl =  true;
                MilestoneImage.Circle =  true;
                MilestoneImage.Bind(x => x.Of, () => Model.ImageSource);
                var __stack1 = new Zebble.Stack().Set(x => x.Style.Height = 65).Set(x => x.Style.Padding(null, 10f, 0f));
            // This animator fills its container's width so the target text can take the space left
            // between the two side columns.
            var __animator2 = new Animator<Bold>{WidthLength = Zebble.Length.AutoStrategy.Container, Animation=x=>x.TextColor(Domain.SolveRioColors.Text2).Opacity(1)}.Bind(x => x.Opacity, () => Model.Opacity).Bind(x => x.Play, () => 
                    Model.PlayAnimation);
                TargetText.Id = "TargetText";
                TargetText.Bind(x => x.Text, () => Model.Target).Bind(x => x.TextColor, () => Model.TargetTextColor);
            // In dark mode the reward text fades to White instead of Eggplant2.
            var __animator3 = new Animator<Light>{WidthLength = Zebble.Length.AutoStrategy.Container, Animation=x=>x.TextColor(Domain.SolveRioColors.Eggplant2.OrIfDark(Domain.SolveRioColors.White)).Opacity(1)}.Bind(x => x.Opacity, () => Model.Opacity).Bind(x => x.Play, () => 
                    Model.PlayAnimation).Set(x => x.Style.Margin.Top(3.75f));
                RewardText.Id = "RewardText";
                RewardText.Sm =  true;
                RewardText.Bind(x => x.Text, () => Model.Reward).Bind(x => x.TextColor, () => Model.RewardTextColor);
                var __fittedMiddle2 = new FittedMiddle();
                QuestionImage.Id = "QuestionImage";
                QuestionImage.Sm =  true;
                QuestionImage.Of = "QuestionIcon";
                // The help icon is hidden once the milestone is achieved, so a row shows either
                // the help icon or the claim button, never both.
                QuestionImage.Bind(x => x.Ignored, () => Model.Achieved).On(x => x.Tapped, ()
                        => Model.HelpTapped());
                ClaimButton.Id = "ClaimButton";
                ClaimButton.Xxs =  true;
                // The claim button uses the inverse binding of the help icon: it is ignored until
                // the milestone is achieved.
                ClaimButton.Bind(x => x.Text, () => Model.ClaimButtonText).Bind(x => x.TextColor, () => Domain.SolveRioColors.White).On(x => x.Tapped, ()
                        => Model.ClaimGiftTapped()).Bind(x => x.Ignored, () => Model.Achieved, x => !x).Bind(x => x.BackgroundColor, () => Model.ClaimButtonBackground).Set(x => x.Style.Height = 20).Set(x => x.Style.Width = 51).Set(x => x.Style.TextAlignment = Zebble.Alignment.Center).Set(x => x.Style.BorderRadius = 5);
                // Each text and image view is added to its animator before the animators are added
                // to the row. Otherwise the Play binding would have nothing to animate.
                await __animator1.Add(MilestoneImage, false);
                await __animator2.Add(TargetText, false);
                await __animator3.Add(RewardText, false);
                await __fittedMiddle1.Add(__animator1, false);
                await __stack1.AddRange(new Zebble.View[]{__animator2,__animator3});
                await __fittedMiddle2.AddRange(new Zebble.View[]{QuestionImage,ClaimButton});
                // The child order here sets the layout: image column, then text column, then
                // action column.
                await RowContent.AddRange(new Zebble.View[]{__fittedMiddle1,__stack1,__fittedMiddle2});
                await Add(RowContent, false);
            }
        }
    }
    
    [Zebble.CacheView]
    [Olive.EscapeGCop("Auto-generated")]
    [Zebble.Services.Css.SourceCode("Views/Milestone/MilestoneDescriptionPopup.zbl")]
    partial class MilestoneDescriptionPopUp : BaseFittedPopUp, Zebble.ITemplate<VM.Pages.MilestoneDescriptionPopUp>
    {
        /// <summary>
        /// Builds the milestone explanation popup: the milestone image, its description, and a
        /// translated button that closes the popup.
        /// </summary>
        protected override async System.Threading.Tasks.Task InitializeFromMarkup()
        {
            await base.InitializeFromMarkup();
            var __center1 = new Center();
            var __primaryButton1 = new PrimaryButton{Text="Start Now",Translate=true}.On(x => x.Tapped, ()
                        => Model.TapClose());
            await __center1.Add(new Icon{Xl=true,Circle=true}.Bind(x => x.Of, () => Model.ImageSource), false);
            await Content.AddRange(new Zebble.View[]{__center1, new Bold(){TextAlignment=Zebble.Alignment.Center}.Bind(x => x.Text, () => Model.Description).Set(x => x.Style.Margin.Top(15f)).Set(x => x.Style.Margin.Bottom(15f)),__primaryButton1});
        }
    }
    
    [Zebble.CacheView]
    [Olive.EscapeGCop("Auto-generated")]
    [Zebble.Services.Css.SourceCode("Views/Milestone/CongratulationMilestonePopup.zbl")]
    partial class CongratulationMilestonePopUp : BaseFittedPopUp, Zebble.ITemplate<VM.Pages.CongratulationMilestonePopUp>
    {
        /// <summary>
        /// Builds the congratulation popup: a title, a Lottie animation, then a framed panel
        /// holding the milestone image, its description and a button back to the milestones list.
        /// </summary>
        protected override async System.Threading.Tasks.Task InitializeFromMarkup()
        {
            await base.InitializeFromMarkup();
            var __center1 = new Center().Set(x => x.Style.Margin.Top(15f)).Set(x => x.Style.Margin.Bottom(15f));
            // The animation is loaded from a JSON file bundled with the app. A fixed size keeps
            // the popup from changing size while the animation loads.
            var __lottie1 = new Lottie{File="milestone/congratulation.json"}.Set(x => x.Style.Height = 230).Set(x => x.Style.Width = 226);
            var __row1 = new Row().Bind(x => x.BackgroundColor, () => Domain.SolveRioColors.Frame6).Set(x => x.Style.BorderRadius = 5);
            var __vSpacer1 = new VSpacer().Set(x => x.Style.Margin.Top(15f)).Set(x => x.Style.Margin.Bottom(15f)).Set(x => x.Style.Width = 100.Percent());
            var __center2 = new Center();
            var __primaryButton1 = new PrimaryButton{Text="Go to Milestones"}.On(x => x.Tapped, ()
                        => Model.TapGoToMilestones());
            await __center2.Add(new Icon{Xl=true,Circle=true}.Bind(x => x.Of, () => Model.ImageSource), false);
            // The spacer spans the full width of the framed row, so the centred icon, text and
            // button line up across the panel.
            await __vSpacer1.AddRange(new Zebble.View[]{__center2, new Regular(){TextAlignment=Zebble.Alignment.Center}.Bind(x => x.Text, () => Model.Description).Set(x => x.Style.Margin.Top(7.5f)).Set(x => x.Style.Margin.Bottom(7.5f)),__primaryButton1});
            await __center1.Add(__lottie1, false);
            await __row1.Add(__vSpacer1, false);
            await Content.AddRange(new Zebble.View[]{new BigTitle(){Text="Congratulations!"}, __center1, __row1});
        }
    }
}
#pragma warning restore
