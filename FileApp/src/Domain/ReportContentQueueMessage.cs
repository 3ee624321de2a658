/*
 * Queue message reporting content on the "bad-video" queue. Word and WordId stay null and 0 when
 * no word is given.
 */
namespace Domain;

class ReportContentQueueMessage : UserQueueMessage
{
    public string Word { get; }
    public int WordId { get; }
    public string Type { get; }
    public string ContentId { get; }
    public string Reasons { get; set; }

    public ReportContentQueueMessage(string type, string contentId, Word word = null)
    {
        Type = type;
        ContentId = contentId;

        if (word != null)
        {
            this.Word = word.Text;
            this.WordId = word.ID;
        }
    }

    public override string QueueName() => "bad-video";
}
