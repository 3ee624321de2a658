/*
 * Plain data record for a friend notification, typed as either followed or rejected.
 */
namespace Domain;

using System;

public class FriendNotification
{
	public string Key { get; set; }
	public FriendNotificationType Type { get; set; }
	public int Date { get; set; }
	public string Handle { get; set; }
	public string Name { get; set; }
}

public enum FriendNotificationType
{
	Followed,
	Rejected
}
