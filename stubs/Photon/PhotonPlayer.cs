// Stand-in for PUN classic's PhotonPlayer: one client in the room, with nickname, actor number and team.
using System;

public class PhotonPlayer
{
    internal PunTeams.Team team;

    public PhotonPlayer(bool isLocal, int actorID, string name)
    {
        IsLocal = isLocal;
        ID = actorID;
        NickName = name;
    }

    /// <summary>
    /// This stub renames any player; PUN logs an error and ignores a remote player's rename.
    /// </summary>
    public string NickName { get; set; }

    [Obsolete("Please use NickName (updated case for naming).")]
    public string name
    {
        get { return NickName; }
        set { NickName = value; }
    }

    public int ID { get; internal set; }
    public bool IsLocal { get; private set; }
    public bool IsMasterClient { get { return PhotonServer.MasterClient() == this; } }

    public override string ToString() { return string.Format("#{0:00} '{1}'", ID, NickName); }
}
