namespace Domain
{
    /// <summary>
    /// When video and song examples are pre-loaded; UserInfo.PreBuffer stores the name.
    /// </summary>
    public enum PreBuffer { Never }

    /// <summary>
    /// The one-off products a user can buy; a purchase's Product holds the name.
    /// </summary>
    public enum Products { ChatCredit }

    /// <summary>
    /// The subscription type stored in UserInfo.SubscriptionType.
    /// </summary>
    public enum SubscriptionPlan { Pro }

    /// <summary>
    /// The voice service whose recording of a word is played.
    /// </summary>
    public enum PronunciationService { Other, ElevenLabs }
}
