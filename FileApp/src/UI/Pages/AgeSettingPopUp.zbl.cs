/*
 * Builds the birth-year popup, which has a labelled integer input and a save button. Both the
 * input and the button are bound to the shared view model. The entered text flows into
 * Model.BirthDate, the button's Enabled state follows Model.CanSave, and both saving and closing
 * are left to the view model.
 */
namespace UI.Pages;

using System.Threading.Tasks;
using Zebble;
using Zebble.Mvvm;
using Olive;
using System;
using System.Collections.Generic;

/// <summary><para>Markup Path: "Views/Settings/AgeSettingPopUp.zbl"</para><para>CSS Path: "Views/Settings/AgeSettingPopUp.zbl.css"</para></summary>
[Zebble.Services.Css.SourceCode("Views/Settings/AgeSettingPopUp.zbl"), Olive.EscapeGCop("Auto-generated"), Zebble.CacheView]
class AgeSettingPopUp : BaseFittedPopUp, Zebble.ITemplate<VM.Pages.AgeSettingPopUp>
{
    public VM.Pages.AgeSettingPopUp Model = ViewModel.The<VM.Pages.AgeSettingPopUp>();

    protected override async Task InitializeFromMarkup()
    {
        // The base popup is initialized first, before any views are added to Content.
        await base.InitializeFromMarkup();

        var formRow = new FormRow();
        var birthYearLabel = new FormLabel { Text = "Birth Year", Translate = true };
        // Integer text mode asks for whole-number entry. The value lives in Model.BirthDate
        // through the binding and is never read from the input here.
        var birthYearInput = new SolveRioTextInput { Translate = true, Placeholder = "Year of Birth… (e.g. 1990)", Rounded = true, KeyboardActionType = KeyboardActionType.Done, TextMode = TextMode.Integer }.Bind("Text", () => Model.BirthDate);

        var gap = new VGap { Lg = true };
        var saveButton = new PrimaryButton { Text = "Save", Translate = true }.Bind("Enabled", () => Model.CanSave).On(x => x.Tapped, () => Model.TapSave());

        await formRow.AddRange(new View[] { birthYearLabel, birthYearInput });
        await Content.AddRange(new View[] { formRow, gap, saveButton });
    }

    public override Task TapClose() => Model.TapClose();
}
