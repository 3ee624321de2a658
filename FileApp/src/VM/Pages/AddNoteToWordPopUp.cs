/*
 * Loads the note stored for a word sense into an editable field. On save it adds, updates or
 * deletes the note through Notes, depending on the old and new text. Launch waits on a completion
 * source that Close resolves after the popup hides.
 */
using System.Threading.Tasks;
using Domain;
using Olive;
using Zebble.Mvvm;

namespace VM.Pages
{
    /// <summary>
    /// Edits the user's note on a word sense. Launch returns once the popup is closed, so callers
    /// can refresh the note they show.
    /// </summary>
    class AddNoteToWordPopUp : ModalScreen
    {
        WordSense Sense;
        string OldNote;
        TaskCompletionSource<bool> Closed;

        public readonly Bindable<string> Note = new();

        public static async Task Launch(WordSense sense)
        {
            await ShowPopUp<AddNoteToWordPopUp>(x =>
            {
                x.Sense = sense;
                x.OldNote = Notes.TryGetNote(sense.Word, sense);
                x.Note.Set(x.OldNote);
                // If the popup is shown again before it closes, the earlier caller would wait
                // forever, so that pending wait is ended with false before a new source replaces
                // it.
                x.Closed?.TrySetResult(false);
                x.Closed = new TaskCompletionSource<bool>();
            });

            await The<AddNoteToWordPopUp>().Closed.Task;
        }

        public async Task TapSave()
        {
            var note = Note.Value.TrimOrEmpty();
            // No old note means add. An old note with a blank new one means delete. Otherwise the
            // old text is replaced, so "big" changed to "large" is an update.
            if (OldNote.IsEmpty()) Notes.AddNote(Sense.Word, Sense, note);
            else if (note.IsEmpty()) Notes.DeleteNote(Sense.Word, Sense, OldNote);
            else Notes.UpdateNote(Sense.Word, Sense, OldNote, note);

            await Close(saved: true);
        }

        public Task TapClose() => Close(saved: false);

        async Task Close(bool saved)
        {
            // The popup is hidden first, so the awaiting caller resumes only once it is gone; the
            // result tells whether the user saved.
            await HidePopUp();
            Closed.TrySetResult(saved);
        }
    }
}
