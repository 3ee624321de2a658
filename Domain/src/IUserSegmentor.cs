/*
 * Declares how users are put into numbered segments and matched for email sends.
 */
namespace Domain
{
    public interface IUserSegmentor
    {
        int GetCurrentSegment();
        int CreateSegment(string userId);
        bool Matches(int dateAddedEpoch, int lastSendEmailDateEpoch, string lastSendError, EmailType emailType);
    }
}
