/*
 * Loads the user's notes from a gzipped JSON download into the shared UserNotes store. It also
 * sends a queue message for each note change. The static constructor subscribes to revived queue
 * messages and replays them through AddNote, UpdateNote or DeleteNote.
 */
using Newtonsoft.Json.Linq;
using Olive;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using SolveRio;

namespace Domain;

static partial class Notes
{
    static string UserId => ((UserInfo)UserSession.Current).UserId;
    static FileInfo UserNotesFile => StorageManager.Cache.GetFile(UserId + "-UserNotes.json");

    static string Url => UrlDiscovery.GetUserNotesUrl(UserId);

    public static async Task LoadUserNotes()
    {
        try
        {
            // The old file is deleted first, so parsing only sees data from this download.
            UserNotesFile.DeleteIfExists();
            await DownloadUserNotes();
            ParseUserNotes();
        }
        catch (Exception ex)
        {
            // An error is logged only when a file was left on disk; a failed download deletes it,
            // so download failures are not logged.
            if (await UserNotesFile.ExistsAsync())
                Log.For<UserNotes>().Error(ex);
        }
    }

    static async Task DownloadUserNotes()
    {
        try
        {
            var bytes = await UserSession.FromCacheOrDownload(Url.AsUri());
            // An empty response leaves no file, so ParseUserNotes returns without changes.
            if (bytes.None()) return;

            await UserNotesFile.WriteAllBytesAsync(bytes.UnGZip());
        }
        catch { UserNotesFile.DeleteIfExists(); }
    }

    private static void ParseUserNotes()
    {
        if (!UserNotesFile.Exists()) return;

        // The JSON maps word id to sense id to an array of notes; each pair becomes a
        // "wordId_senseId" key. TryAdd keeps entries already in memory, so those are not replaced.
        JObject.Parse(UserNotesFile.ReadAllText())
            .ToObject<Dictionary<int, Dictionary<string, string[]>>>().Do(
                          x => x.Value.Do(y => UserNotes.TryAdd(GetKey(x.Key, y.Key), y.Value)));
    }

    static Notes()
    {
        AmazonSqs.MessageRevived.Handle(OnOrphanMessageDeserialized);
    }

    private static async Task OnOrphanMessageDeserialized(SqsMessage sqsMessage)
    {
        try
        {
            var message = sqsMessage.Unwrap<NoteQueueMessage>();
            var word = Words.ById(message.WordId);
            // A sense id that is not found gives a null sense.
            var sense = (await word.Content()).Senses.FirstOrDefault(y => y.ID == message.SenseId);

            switch (message.Operation)
            {
                case NoteQueueMessage.OperationType.Addition:
                    AddNote(word, sense, message.KeyNote);
                    break;
                case NoteQueueMessage.OperationType.Modification:
                    UpdateNote(word, sense, message.KeyNote, message.UpdatedNote);
                    break;
                case NoteQueueMessage.OperationType.Deletion:
                    DeleteNote(word, sense, message.KeyNote);
                    break;
            }
        }
        catch { }
    }

    static async Task SendAdditionNoteMessage(Word word, WordSense sense, string keyNote)
    {
        await new NoteQueueMessage(word, sense, NoteQueueMessage.OperationType.Addition, keyNote, string.Empty).Send();
    }

    static async Task SendModificationNoteMessage(Word word, WordSense sense, string keyNote, string updatedNote)
    {
        await new NoteQueueMessage(word, sense, NoteQueueMessage.OperationType.Modification, keyNote, updatedNote).Send();
    }

    static async Task SendDeletionNoteMessage(Word word, WordSense sense, string keyNote)
    {
        await new NoteQueueMessage(word, sense, NoteQueueMessage.OperationType.Deletion, keyNote, string.Empty).Send();
    }
}
