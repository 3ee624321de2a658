namespace File_App.UI.Views;

/// <summary>
/// A friend's avatar, shown beside the user's own in a word challenge of the friend's profile.
/// </summary>
class FriendAvatar : Avatar { }
