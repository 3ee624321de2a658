/*
 * Declares a message that carries a settable string key.
 */
namespace Domain
{
    public interface IFriendSeenMessage
    {
        string Key { get; set; }
    }
}
