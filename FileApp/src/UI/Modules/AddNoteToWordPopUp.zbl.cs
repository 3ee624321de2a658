/*
 * Builds a pop-up with a heading, a ten-line text input bound to the view model's Note, and a Save
 * button that calls TapSave. Save and close taps are both handled by the shared view model rather
 * than by the view.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Zebble;
using Olive;
using Zebble.Mvvm;
using Zebble.Device;
using System.Dynamic;
using Olive.Entities;
using Plugin.StoreReview;
using Zebble.Services;
using Domain;
using VM.Pages;
using UI.Pages;

namespace UI.Modules
{
    [CacheView]
    [EscapeGCop("Auto-generated")]
    [Zebble.Services.Css.SourceCode("Components/Misc/AddNoteToWordPopUp.zbl")]
    class AddNoteToWordPopUp : BaseFittedPopUp, ITemplate<VM.Pages.AddNoteToWordPopUp>
    {
        /// <summary>
        /// Resolved once through ViewModel.The, so the input binding, the Save handler and TapClose
        /// all use this one instance.
        /// </summary>
        public VM.Pages.AddNoteToWordPopUp Model = ViewModel.The<VM.Pages.AddNoteToWordPopUp>();

        protected override async Task InitializeFromMarkup()
        {
            await base.InitializeFromMarkup();
            // The base initialization is awaited first so Content is ready before the row and
            // button are added to it.
            await Content.AddRange(new View[] { new FormRow { new Subtitle { Text = "Add a note" }.Set(x => x.Style.Margin.Bottom = 15), new SolveRioTextInput { Placeholder = "Enter your notes here...", Squared = true, Lines = 10 }.Bind("Text", () => Model.Note) }.Set(x => x.Style.Margin.Bottom = 22.5),
                                 new PrimaryButton { Text = "Save", Translate = true }.On(v => v.Tapped,() => Model.TapSave())
            });
        }

        /// <summary>
        /// Closing goes through the view model instead of the base pop-up's own close behaviour.
        /// </summary>
        public override Task TapClose() => Model.TapClose();

    }
}
