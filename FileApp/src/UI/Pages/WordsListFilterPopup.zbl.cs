/*
 * Shows a modal with three buttons for choosing how a word list is sorted. Each button hides the
 * pop-up and returns its SortTypes value as the pop-up result to whoever opened it. Closing
 * without choosing returns Alphabetic, so the caller always receives a sort type.
 */
using Zebble;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
namespace UI.Pages
{
    [EscapeGCop("Auto-generated"), Zebble.Services.Css.SourceCode("Views/MyWords/WordsListFilterPopup.zbl")]
    partial class WordsListFilterPopup : BaseModal
    {
        /// <summary>
        /// HighestRank is offered as "Hardest First" and LowestRank as "Easiest First".
        /// </summary>
        public enum SortTypes { Alphabetic, HighestRank, LowestRank }
        /// <summary>
        /// Holds the last choice made in this popup; it is passed straight to HidePopUp as the
        /// result.
        /// </summary>
        SortTypes Items;
        public PrimaryButton AlphabeticBtn = new PrimaryButton();
        public PrimaryButton HardestBtn = new PrimaryButton();
        public PrimaryButton EasiestBtn = new PrimaryButton();
        protected override async Task InitializeFromMarkup()
        {
            await base.InitializeFromMarkup();
            var __center1 = new Center();
            AlphabeticBtn.Id = "AlphabeticBtn";
            AlphabeticBtn.Text = "Alphabetic";
            AlphabeticBtn.On(x => x.Tapped, async () => await OnFilterWords(SortTypes.Alphabetic));
            var __center2 = new Center();
            HardestBtn.Id = "HardestBtn";
            HardestBtn.Text = "Hardest First";
            HardestBtn.On(x => x.Tapped, async () => await OnFilterWords(SortTypes.HighestRank));
            var __center3 = new Center().Set(x =>
            {
                x.Style.Padding.Bottom = 15;
            });
            EasiestBtn.Id = "EasiestBtn";
            EasiestBtn.Text = "Easiest First";
            EasiestBtn.On(x => x.Tapped, async () => await OnFilterWords(SortTypes.LowestRank));
            await __center1.Add(AlphabeticBtn, false);
            await __center2.Add(HardestBtn, false);
            await __center3.Add(EasiestBtn, false);
            await Content.AddRange(__center1, __center2, __center3);
        }
        public override async Task OnInitializing()
        {
            await base.OnInitializing();
            TitleText.Translate();
            Title.Set("Sort by�");
            // The base modal's bottom buttons are hidden, so the three sort buttons and the close
            // action are the only ways out.
            await BottomButtons.IgnoredAsync();
            AlphabeticBtn.Translate();
            HardestBtn.Translate();
            EasiestBtn.Translate();
        }
        /// <summary>
        /// Dismissing the popup without a choice still returns Alphabetic as the result.
        /// </summary>
        protected override Task CloseTouched() => Nav.HidePopUp(SortTypes.Alphabetic);
        async Task OnFilterWords(SortTypes type)
        {
            Items = type;
            await Nav.HidePopUp(Items);
        }
    }
}
