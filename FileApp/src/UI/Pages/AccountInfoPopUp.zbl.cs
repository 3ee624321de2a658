/*
 * Shows a popup form for editing a first and last name, with each text input two-way bound to the
 * view model's FirstName or LastName, and a Save button. The button's Enabled state follows
 * Model.CanSave, and tapping it calls Model.TapSave. Every binding and handler reads the Model
 * field.
 */
namespace UI.Pages;

using System;
using System.Threading.Tasks;
using Domain;
using SolveRio.Abstractions.Resources;
using Zebble;
using Zebble.Mvvm;
using Olive;

/* Auto-generated */
[CacheView, Olive.EscapeGCop("Auto-generated"), Zebble.Services.Css.SourceCode("Views/Settings/AccountInfoPopUp.zbl")]
class AccountInfoPopUp : BaseFittedPopUp, ITemplate<VM.Pages.AccountInfoPopUp>
{
    public VM.Pages.AccountInfoPopUp Model = ViewModel.The<VM.Pages.AccountInfoPopUp>();

    protected override async Task InitializeFromMarkup()
    {
        await base.InitializeFromMarkup();
        // Controls are created and bound first, then nested: each row gets its label and input
        // before the rows, gaps and button go into Content in display order.
        var __formRow1 = new FormRow();
        var __formLabel1 = new FormLabel { Text = "First name", Translate = true };
        // Next moves the keyboard on to the last-name input, while Done on that input ends entry.
        var __solveRioTextInput1 = new SolveRioTextInput { Translate = true, Placeholder = "First name", Squared = true, KeyboardActionType = KeyboardActionType.Next }.Bind("Text", () => Model.FirstName);
        var __vGap1 = new VGap();
        var __formRow2 = new FormRow();
        var __formLabel2 = new FormLabel { Text = "Last name", Translate = true };
        var __solveRioTextInput2 = new SolveRioTextInput { Translate = true, Placeholder = "Last name", Squared = true, KeyboardActionType = KeyboardActionType.Done }.Bind("Text", () => Model.LastName);
        var __vGap2 = new VGap { Lg = true };
        // Save stays disabled whenever CanSave is false.
        var __primaryButton1 = new PrimaryButton { Text = "Save", Translate = true }.Bind("Enabled", () => Model.CanSave).On(x => x.Tapped, () => Model.TapSave(), "/Users/builder/clone/App.UI/.zebble-generated.cs", 2838);
        await __formRow1.AddRange(__formLabel1, __solveRioTextInput1);
        await __formRow2.AddRange(__formLabel2, __solveRioTextInput2);
        await Content.AddRange(__formRow1, __vGap1, __formRow2, __vGap2, __primaryButton1);
    }

    /// <summary>
    /// Closing is passed to the view model, so it decides what happens on dismissal.
    /// </summary>
    public override Task TapClose() => Model.TapClose();
}
