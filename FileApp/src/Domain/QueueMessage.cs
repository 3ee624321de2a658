using System.Linq;
using System.Threading.Tasks;

namespace Domain
{
    /// <summary>
    /// A message for one of the back-end's queues. Its public properties and fields are the JSON that
    /// AmazonSqs posts.
    /// </summary>
    public abstract class QueueMessage
    {
        /// <summary>
        /// The queue's name. A message that gives its queue by a whole address goes to the queue that
        /// the address ends with.
        /// </summary>
        public virtual string QueueName() => QueueUrl()?.Split('/').Last();

        public virtual string QueueUrl() => null;

        /// <summary>
        /// True to post at once, so Send fails when the post fails; otherwise the message waits in the
        /// outbox until AmazonSqs delivers it.
        /// </summary>
        public virtual bool Immediately() => false;

        public Task Send() => AmazonSqs.Send(this);
    }

    /// <summary>
    /// A message that says which user sent it.
    /// </summary>
    public abstract class UserQueueMessage : QueueMessage
    {
        public string UserId { get; set; } = UserSession.Current?.UserId;
        public string Email { get; set; } = UserSession.Current?.Email;
    }

    class MissingUiTranslationQueueMessage : QueueMessage
    {
        public MissingUiTranslationQueueMessage(string english, string languageCode)
        {
            English = english;
            LanguageCode = languageCode;
        }

        public string English { get; set; }
        public string LanguageCode { get; set; }

        public override string QueueName() => "missing-ui-translation";
    }

    /// <summary>
    /// Reports where the app was installed from (UserInfo.InstallAttribution).
    /// </summary>
    class ReportAttributionMessage : UserQueueMessage
    {
        public ReportAttributionMessage(string type) => Type = type;

        public string Type { get; set; }
        public string Attribution { get; set; } = UserSession.Current?.InstallAttribution;

        public override string QueueName() => "attribution";
    }

    class AnalyticsEventQueueMessage : QueueMessage
    {
        public AnalyticsEventQueueMessage(AnalyticsEvent @event)
        {
            Name = @event.Name;
            Parameters = @event.Parameters;
        }

        public string UserId { get; set; } = UserSession.Current?.UserId;
        public string Name { get; set; }
        public Dictionary<string, string> Parameters { get; set; }

        public override string QueueName() => "analytics-events";
    }

    /// <summary>
    /// The user's vote for the translations of a sense, as "|"-separated text.
    /// </summary>
    class TranslationVoteQueueMessage : QueueMessage
    {
        public TranslationVoteQueueMessage(string senseId, string translation)
        {
            SenseId = senseId;
            Translation = translation;
        }

        public TranslationVoteQueueMessage(Word word, WordSense sense, string translation) : this(sense.ID, translation) => WordId = word?.ID;

        public string UserId { get; set; } = UserSession.Current?.UserId;
        public string LanguageCode { get; set; } = UserSession.Current?.NativeLanguageCode;
        public int? WordId { get; set; }
        public string SenseId { get; set; }
        public string Translation { get; set; }

        public override string QueueName() => "translation-votes";
    }

    /// <summary>
    /// The picture the user chose for a sense; choosing the selected one again unselects it.
    /// </summary>
    class ImageVoteQueueMessage : QueueMessage
    {
        public ImageVoteQueueMessage(Word word, WordSense sense, string image)
        {
            WordId = word.ID;
            SenseId = sense.ID;
            Image = image;
        }

        public string UserId { get; set; } = UserSession.Current?.UserId;
        public int WordId { get; set; }
        public string SenseId { get; set; }
        public string Image { get; set; }

        public override string QueueName() => "image-votes";
    }

    /// <summary>
    /// A change to the user's notes on a sense. Revived from the outbox, it is replayed by Notes.
    /// </summary>
    class NoteQueueMessage : QueueMessage
    {
        public enum OperationType { Addition, Modification, Deletion }

        /// <summary>
        /// For reading a message back from its JSON.
        /// </summary>
        public NoteQueueMessage() { }

        public NoteQueueMessage(Word word, WordSense sense, OperationType operation, string keyNote, string updatedNote)
        {
            WordId = word.ID;
            SenseId = sense.ID;
            Operation = operation;
            KeyNote = keyNote;
            UpdatedNote = updatedNote;
        }

        public string UserId { get; set; } = UserSession.Current?.UserId;
        public int WordId { get; set; }
        public string SenseId { get; set; }
        public OperationType Operation { get; set; }
        public string KeyNote { get; set; }
        public string UpdatedNote { get; set; }

        public override string QueueName() => "notes";
    }
}
