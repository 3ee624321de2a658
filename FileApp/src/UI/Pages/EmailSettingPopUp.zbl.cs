/*
 * Builds a popup with two steps: add a secondary email, then confirm it with a pin. Each input has
 * its own submit button, and both are bound to the view model obtained from ViewModel.The. The
 * view holds no state of its own. Flags on the model, such as IgnoreEmailInput, IgnorePinInput,
 * IgnoreSuccessMessage and IgnoreResultMessage, decide which inputs, texts and buttons take part
 * in layout. The view model therefore moves the popup from step to step by changing those flags.
 */
namespace UI.Pages;

using System.Threading.Tasks;
using Zebble;
using Zebble.Mvvm;
using Olive;
using System;
using System.Collections.Generic;

/// <summary><para>Markup Path: "Views/Settings/EmailSettingPopUp.zbl"</para><para>CSS Path: "Views/Settings/EmailSettingPopUp.zbl.css"</para></summary>
[Zebble.Services.Css.SourceCode("Views/Settings/EmailSettingPopUp.zbl"), Olive.EscapeGCop("Auto-generated"), Zebble.CacheView]
class EmailSettingPopUp : BaseFittedPopUp, Zebble.ITemplate<VM.Pages.EmailSettingPopUp>
{
    public VM.Pages.EmailSettingPopUp Model = ViewModel.The<VM.Pages.EmailSettingPopUp>();

    protected override async Task InitializeFromMarkup()
    {
        await base.InitializeFromMarkup();

        this.Title = "Secondary Email";

        var spacer = new Spacer();
        var center = new Center();

        // The width fills the container, and the height follows the container strategy, with
        // Stretch.Fit keeping the image's proportions.
        var image = new ImageView
        {
            Path = "Images/Lexi/email-popup.png",
            Stretch = Stretch.Fit
        }
        .Set(x => x.Style.Height = Length.AutoStrategy.Container)
        .Set(x => x.Style.Width = 100.Percent());

        var imageGap = new VGap();

        var description = new Light
        {
            Sm = true,
            Translate = true,
            Text = "Add your email to SolveRio App for better experience and personalization."
        };

        var descriptionGap = new VGap();
        var formRow = new FormRow();

        // The email input is hidden by IgnoreEmailInput. The email submit button below uses the
        // same flag, so the two always appear and vanish together.
        var emailInput = new SolveRioTextInput { Translate = true, Placeholder = "Enter email address", Rounded = true, KeyboardActionType = KeyboardActionType.Done, TextMode = TextMode.Email }
            .Bind("Text", () => Model.Email)
            .Bind("Ignored", () => Model.IgnoreEmailInput);

        // This text is bound to the same flag but inverted by the converter. When the input is
        // ignored, the entered email shows as plain text, and while the input is shown, this text
        // is hidden.
        var emailText = new Regular { Translate = true }
            .Bind("Text", () => Model.Email)
            .Bind("Ignored", () => Model.IgnoreEmailInput, x => !x);

        var inputGap = new VGap { Sm = true };

        // The pin input and the pin submit button share IgnorePinInput, so the pin step is shown
        // or hidden as one unit.
        var pinInput = new SolveRioTextInput { Translate = true, Placeholder = "Enter the pin", Rounded = true, KeyboardActionType = KeyboardActionType.Done, TextMode = TextMode.Integer }
            .Bind("Text", () => Model.Pin)
            .Bind("Ignored", () => Model.IgnorePinInput);

        // The colour binding reads a fixed domain colour, Cobalt. Visibility and text come from
        // the model separately, so the message can be hidden while still holding text.
        var successMessage = new Regular { Translate = true }
            .Bind("TextColor", () => Domain.SolveRioColors.Cobalt)
            .Bind("Ignored", () => Model.IgnoreSuccessMessage)
            .Bind("Text", () => Model.SuccessMessage);

        var buttonGap = new VGap { Lg = true };

        var submitEmailButton = new PrimaryButton { Text = "Submit", Translate = true }
            .Bind("Enabled", () => Model.CanSubmitEmail)
            .Bind("Ignored", () => Model.IgnoreEmailInput)
            .On(x => x.Tapped, () => Model.SubmitEmail());

        var submitPinButton = new PrimaryButton { Text = "Submit", Translate = true }
            .Bind("Enabled", () => Model.CanSubmitPin)
            .Bind("Ignored", () => Model.IgnorePinInput)
            .On(x => x.Tapped, () => Model.SubmitPin());

        // The OK button's visibility depends on IgnoreResultMessage, not IgnoreSuccessMessage.
        // Tapping it closes the popup the same way as the close control does.
        var okButton = new PrimaryButton { Text = "OK", Translate = true }
            .Bind("Ignored", () => Model.IgnoreResultMessage)
            .On(x => x.Tapped, () => Model.TapClose());

        // Children are placed in their containers from the inside out: the image goes into Center,
        // the inputs into the form row, and everything into the spacer. The spacer is attached to
        // Content last.
        await center.Add(image);
        await formRow.AddRange(new View[] { emailInput, emailText, inputGap, pinInput, successMessage });
        await spacer.AddRange(new View[] { center, imageGap, description, descriptionGap, formRow, buttonGap, submitEmailButton, submitPinButton, okButton });
        await Content.Add(spacer);
    }

    public override Task TapClose() => Model.TapClose();
}
