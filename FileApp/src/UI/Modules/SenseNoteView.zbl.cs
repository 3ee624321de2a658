/*
 * Shows a word sense's note under a rule and hides the view while the note is empty. Tapping the
 * view opens the note pop-up for that sense. Once the pop-up finishes, every SenseNoteView under
 * this view and under each of its ancestors refreshes its note, so sibling views of the same sense
 * also show the edit.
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
using Zebble.Services;
using Domain;
using VM.Pages;
using UI.Pages;

namespace UI.Modules
{
    [EscapeGCop("Auto-generated")]
    [Zebble.Services.Css.SourceCode("Components/Misc/AddNoteToWordPopUp.zbl")]
    class SenseNoteView : Stack
    {
        public Bindable<WordSense> Sense = new Bindable<WordSense>();

        protected override async Task InitializeFromMarkup()
        {
            await base.InitializeFromMarkup();
            Tapped.Handle(AddNote);
            // The view hides itself while the bound note is empty.
            this.Bind("Ignored", () => Note, x => x.IsEmpty());
            await Add(new Stack
            {
                new HRule().Set(x => x.Style.Margin.Top = 7.5)
                                        .Set(x => x.Style.Margin.Bottom = 7.5),
                new Regular().Bind("Text", () => Note).
                                             Bind("TextColor", () => SolveRioColors.Eggplant2)
            });
        }

        /// <summary>
        /// Built lazily once from Sense through Word.Note and then cached, so the bindings and
        /// RefreshNote all share the same Bindable.
        /// </summary>
        Bindable<string> Note => note ?? (note = Sense.Get(x => x.Word.Note(x)));
        Bindable<string> note;

        async Task AddNote()
        {
            await VM.Pages.AddNoteToWordPopUp.Launch(Sense);
            // This runs only after the awaited pop-up returns, and starting from every parent lets
            // it reach SenseNoteViews outside this view's own subtree.
            WithAllParents().Do(x => x.AllDescendants<SenseNoteView>().Do(y => y.RefreshNote()));
        }
       
        /// <summary>
        /// The note is cast to the non-generic Bindable to call Refresh, and the bound Text and
        /// Ignored follow the refreshed value.
        /// </summary>
        public void RefreshNote()
        {
           ((Bindable)Note).Refresh();
        }
    }
}
