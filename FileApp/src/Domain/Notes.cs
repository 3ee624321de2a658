/*
 * Public note operations keyed by word and sense. Each one updates the in-memory UserNotes first.
 * It then starts the matching queue send without awaiting it, so the method returns before the
 * send completes.
 */
using System.Collections.Concurrent;
using Olive;

namespace Domain;

public static partial class Notes
{
    static readonly UserNotes UserNotes = new();

    static string GetKey(Word word, WordSense sense) => GetKey(word.ID, sense.ID);
    /// <summary>
    /// For example, word 12 with sense "s3" gives the key "12_s3".
    /// </summary>
    static string GetKey(int wordId, string senseId) => $"{wordId}_{senseId}";

    public static string TryGetNote(Word word, WordSense sense) => UserNotes.TryGetNote(GetKey(word, sense));

    public static void AddNote(Word word, WordSense sense, string keyNote)
    {
        if (keyNote.IsEmpty()) return;
        // Re-adding the note already shown as the latest changes nothing and sends nothing.
        if (keyNote == TryGetNote(word, sense)) return;

        UserNotes.TryAddNote(GetKey(word, sense), keyNote);
        SendAdditionNoteMessage(word, sense, keyNote).GetAwaiter();
    }

    public static void UpdateNote(Word word, WordSense sense, string keyNote, string updatedNote)
    {
        if (keyNote == updatedNote) return;
        // The update is skipped when the new text is already the latest note.
        if (updatedNote == TryGetNote(word, sense)) return;

        UserNotes.TryDeleteNote(GetKey(word, sense), keyNote);
        UserNotes.TryAddNote(GetKey(word, sense), updatedNote);

        SendModificationNoteMessage(word, sense, keyNote, updatedNote).GetAwaiter();
    }

    public static void DeleteNote(Word word, WordSense sense, string keyNote)
    {
        if (keyNote.IsEmpty()) return;
        // A deletion message is sent only if the key had notes.
        if (!UserNotes.TryDeleteNote(GetKey(word, sense), keyNote)) return;

        SendDeletionNoteMessage(word, sense, keyNote).GetAwaiter();
    }
}
