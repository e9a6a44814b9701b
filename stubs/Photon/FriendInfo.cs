// Stand-in for PUN classic's FriendInfo: whether a friend is online and in which room.
public class FriendInfo
{
    public string UserId { get; protected internal set; }
    public bool IsOnline { get; protected internal set; }
    public string Room { get; protected internal set; }
    public bool IsInRoom { get { return IsOnline && !string.IsNullOrEmpty(Room); } }
}
