// Stand-in for PUN classic's RoomInfo and Room: a room on the server, its players, and whether it is open and listed.
using System.Collections.Generic;

public class RoomInfo
{
    internal readonly List<PhotonPlayer> players = new List<PhotonPlayer>();
    internal int lastActorNumber;
    protected string nameField;
    protected bool openField = true;
    protected bool visibleField = true;
    protected byte maxPlayersField;

    internal RoomInfo(string roomName) { nameField = roomName; }

    public string Name { get { return nameField; } }
    public int PlayerCount { get { return players.Count; } }
    public bool IsOpen { get { return openField; } }
    public bool IsVisible { get { return visibleField; } }
    public byte MaxPlayers { get { return maxPlayersField; } }

    public override string ToString() { return string.Format("Room: '{0}' {1},{2} {3}/{4} players.", nameField, visibleField ? "visible" : "hidden", openField ? "open" : "closed", PlayerCount, maxPlayersField); }
}

public class Room : RoomInfo
{
    internal Room(string roomName) : base(roomName) { }

    public new bool IsOpen
    {
        get { return openField; }
        // Only the local field changes; PUN's setter also sends the new value to the server for
        // the other players.
        set { openField = value; }
    }

    public new bool IsVisible
    {
        get { return visibleField; }
        set { visibleField = value; }
    }

    public new int MaxPlayers
    {
        get { return maxPlayersField; }
        set { maxPlayersField = (byte)value; }
    }
}
