/*
 * Queue message for a user's action on an ad: each report method sets its flag to true and then
 * calls Send.
 */
using System.Threading.Tasks;

namespace Domain;

class UserAdsActionQueueMessage : QueueMessage
{
    public UserAdsActionQueueMessage(string adsID) => AdsID = adsID;

    public string AdsID { get; set; }
    public bool Watched { get; set; }
    public bool Clicked { get; set; }

    public override string QueueName() => "UserAdActions";

    public Task ReportClick()
    {
        Clicked = true;
        // Flags are never reset, so a click after a watch sends both flags set.
        return Send();
    }

    public Task ReportWatch()
    {
        Watched = true;
        return Send();
    }
}
