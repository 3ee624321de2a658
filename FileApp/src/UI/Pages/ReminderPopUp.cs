/*
 * Builds a reminder popup whose icon and title are bound to the view model, with a time rotator
 * bound to the model's reminder time and a row of buttons below it. Remove and Cancel both close
 * through the model, while OK confirms the rotator's time and passes its value to the model.
 */
using Domain;
using System;
using System.Threading.Tasks;
using Zebble;
using Zebble.Mvvm;
using Olive;

namespace UI.Pages
{
    using static Nav;

    [CacheView]
    [EscapeGCop("Auto-generated")]
    [Zebble.Services.Css.SourceCode("Views/Settings/ReminderPopUp.zbl")]
    class ReminderPopUp : BaseFittedPopUp, ITemplate<VM.Pages.ReminderPopUp>, ITemplate
    {
        public VM.Pages.ReminderPopUp Model = ViewModel.The<VM.Pages.ReminderPopUp>();
        public TimeRotator Rotator = new TimeRotator();

protected override async Task InitializeFromMarkup()
{
await base.InitializeFromMarkup();
Title="Practice Reminders";
var __spacer1 = new Spacer();
var __center1 = new Center().Set(x=>x.Style.Margin.Bottom(7.5f));
var a = new SolveRioImage{ Xl=true}.Bind("Path",()=>Model.Icon);
var p = new BigTitle{ Translate=true}.Bind("Text",()=>Model.ReminderTitle);
var __bigTitle1 = p.Bind("TextColor",()=>SolveRioColors.BrandGreen).Set(x=>x.Style.Margin.Bottom(45f));
var __row1 = new Row().Set(x=>x.Style.Height(20))
.Set(x=>x.Style.BackgroundColor=SolveRioColors.Background)
.Set(x=>x.Style.BorderRadius=7.5f);
Rotator.Id= "Rotator";
// The negative top margin pulls the rotator 41 units up, over the 20-high rounded row added just
// before it.
var __timeRotator1 = Rotator.Bind("Value",()=>Model.ReminderTime).Set(x=>x.Style.Margin.Bottom(15f))
.Set(x=>x.Style.Margin.Top(-41f));
var hButtonGroup = new HButtonGroup();
var __dangerButton1 = new DangerButton{Text="Remove"}.On(x=>x.Tapped, ()=> Model.TapClose())
				.Bind("Ignored", ()=>Model.HasReminder, x=>!x);
var __secondaryButton1 = new SecondaryButton{Text="Cancel",Translate=true}.On(x=>x.Tapped, ()=> Model.TapClose())
				.Bind("Ignored", ()=>Model.HasReminder);
var __primaryButton1 = new PrimaryButton{Text="OK",Translate=true}.On(x=>x.Tapped, TapOk);
await __center1.Add(a);
await hButtonGroup.AddRange(__dangerButton1, __secondaryButton1, __primaryButton1);
await __spacer1.AddRange(__center1, __bigTitle1, __row1, Rotator, hButtonGroup);
await Content.Add(__spacer1);
}
        async Task TapOk()
        {
            // Confirm the rotator's time before its Value is read and handed to the model.
            Rotator.ConfirmTime();
            await Model.TapOk(Rotator.Value);
        }

        /// <summary>
        /// Closing the popup by other means runs the same model close as Remove and Cancel.
        /// </summary>
        public override Task TapClose() => Model.TapClose();
    }
}
