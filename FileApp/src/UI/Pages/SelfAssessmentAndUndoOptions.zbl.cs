/*
 * Builds the view trees for SelfAssessment and UndoOptions and assigns the named fields the
 * hand-written partial classes rely on. SelfAssessment gets two tappable boxes in wrapper
 * canvases, a faint absolute counter, and a card container holding the Continue button.
 * UndoOptions gets a close button, a caption and a centered row that OnInitializing fills with its
 * two buttons.
 */
using System;
using Zebble;

namespace UI.Pages
{
    [CacheView, System.EscapeGCop("Auto-generated")]
    public partial class SelfAssessment
    {
        public Canvas UnknownBoxWrapper;
        public Canvas CardDisplayContainer;
        public Canvas KnownBoxWrapper;
        public UI.Modules.Box UnknownBox;
        public UI.Modules.Box KnownBox;
        public TextView RemainingCounter;
        public Center ContinueButton;

        protected override async System.Threading.Tasks.Task InitializeFromMarkup()
        {
            await base.InitializeFromMarkup();
            UnknownBoxWrapper = new Canvas() { Id = "UnknownBoxWrapper" };
            // Both boxes share BoxTapped, which uses the tapped view as the target box.
            UnknownBox = new UI.Modules.Box() { Id = "UnknownBox", Text = "To Learn" }.On(x => x.Tapped, BoxTapped);
            // Absolute and faint; its Y is set in CreateCards from the last card's position.
            RemainingCounter = new TextView() { Id = "RemainingCounter" }.Set(x => x.Style.Font.Size = 32f).Set(x => x.Style.Absolute = true).Set(x => x.Style.TextAlignment = Alignment.Middle).Set(x => x.Style.Opacity = 0.15f);
            CardDisplayContainer = new Canvas() { Id = "CardDisplayContainer" };
            // Absolute so the Y binding in OnInitializing can place it inside the card container.
            ContinueButton = new Center() { Id = "ContinueButton" }.Set(x => x.Style.Absolute = true);
            KnownBoxWrapper = new Canvas() { Id = "KnownBoxWrapper" };
            KnownBox = new UI.Modules.Box() { Id = "KnownBox", Text = "Already Knew" }.On(x => x.Tapped, BoxTapped);
            // Continue and the close button both call End.
            await ContinueButton.Add(new Zebble.PrimaryButton(null) { Text = "Continue", CssClass = "happy" }.On(x => x.Tapped, End));
            await UnknownBoxWrapper.Add(UnknownBox);
            await CardDisplayContainer.Add(ContinueButton);
            await KnownBoxWrapper.Add(KnownBox);
            // Card views are later added to Body as well, which is where Cards finds them.
            await Body.AddRange(new Zebble.View[] { UnknownBoxWrapper, RemainingCounter, CardDisplayContainer, KnownBoxWrapper });
        }
    }

    [System.EscapeGCop("Auto-generated")]
    public partial class UndoOptions : Zebble.Stack
    {
        public Zebble.CloseButton btnClose;
        public Zebble.TextView Caption;
        public Row OptionsStack;
        protected override async System.Threading.Tasks.Task InitializeFromMarkup()
        {
            await base.InitializeFromMarkup();
            Id = "UndoOptionsStack";
            btnClose = new Zebble.CloseButton(null) { Id = "btnClose" }.On(x => x.Touched, CloseTouched);
            // Caption copies Title when this runs; later changes to Title do not update it.
            Caption = new Zebble.TextView() { Id = "Caption", Text = this.Title };
            var __center1 = new global::Zebble.Center();
            OptionsStack = new Row() { Id = "OptionsStack" };
            await __center1.Add(OptionsStack);
            await this.AddRange(new Zebble.View[] { btnClose, Caption, __center1 });
        }
    }
}
