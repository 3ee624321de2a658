/*
 * Defines the template drawn for each English level item: a rounded, tappable coloured panel with
 * the level name, a small badge holding the class, and a description under them. All texts and
 * colours come from bindings on the Item view model, so the item controls its own look, including
 * its selected state, and tapping the panel calls Model.Tap. A gap after the panel separates rows
 * and is dropped for the last item.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Zebble;
using Zebble.Mvvm;
using VM.Pages;
using Domain;

namespace UI.Pages
{
    partial class EnglishLevel
    {
        [Zebble.CacheView]
        [Olive.EscapeGCop("Auto-generated")]
        [Zebble.Services.Css.SourceCode("Views/Onboarding/EnglishLevel.zbl")]
        public class ItemView : Stack, ITemplate<VM.Pages.EnglishLevel.Item>
        {
            /// <summary>
            /// Resolved through ViewModel.The; all bindings in this template read this field.
            /// </summary>
            public VM.Pages.EnglishLevel.Item Model = ViewModel.The<VM.Pages.EnglishLevel.Item>();
            protected override async Task InitializeFromMarkup()
            {
                await base.InitializeFromMarkup();
                // The outer spacer is both the coloured background and the tap target, so a tap
                // anywhere on the row reaches Model.Tap.
                var __spacer1 = new Spacer
                {
                }.Bind("BackgroundColor", () => Model.BackgroundColor).On(x => x.Tapped, () => Model.Tap()).Set(x => x.Style.BorderRadius = 5f);
                var __row1 = new Row();
                var __stack1 = new Stack();
                var __row2 = new Row();
                var __title1 = new Title
                {
                    TextAlignment = Alignment.Center
                }.Bind("Text", () => Model.Level).Bind("TextColor", () => Model.TextColor);
                // The badge is filled with TextColor while its label uses InvertedTextColor,
                // keeping the class text readable on it; the radius 5 / 3f is about 1.67.
                var __fittedSpacer1 = new FittedSpacer
                {
                    Xxs = true
                }.Bind("BackgroundColor", () => Model.TextColor).Set(x => x.Style.BorderRadius = 5 / 3f);
                // Content width makes the badge shrink to fit the class text instead of stretching
                // across the row.
                var __regular1 = new Regular
                {
                    TextAlignment = Alignment.Right,
                    Xxs = true
                }.Bind("Text", () => Model.Class).Bind("TextColor", () => Model.InvertedTextColor).Set(x => x.Style.Width = Length.AutoStrategy.Content);
                var __vGap1 = new VGap
                {
                    Xxs = true
                };
                var __light1 = new Light
                {
                    Translate = true,
                    Sm = true
                }.Bind("Text", () => Model.Description).Bind("TextColor", () => Model.TextColor);
                // Ignored follows IsLastItem, so the final row has no trailing gap.
                var __vGap2 = new VGap
                {
                    Xs = true
                }.Bind("Ignored", () => Model.IsLastItem);
                // The tree is built inside out: badge gets its label, the title row gets title and
                // badge, the stack gets that row, a gap and the description, and the panel wraps
                // it all.
                await __fittedSpacer1.Add(__regular1);
                await __row2.AddRange(__title1, __fittedSpacer1);
                await __stack1.AddRange(__row2, __vGap1, __light1);
                await __row1.Add(__stack1);
                await __spacer1.Add(__row1);
                await AddRange(__spacer1, __vGap2);
            }
        }

    }
}
