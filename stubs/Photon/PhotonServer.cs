// Stand-in for the Photon cloud: one in-process server with the rooms, who is online where, and the prefabs and scenes it can load.
using System;
using System.Collections.Generic;
using UnityEngine;

public static class PhotonServer
{
    internal static PhotonPlayer local;
    internal static bool connected;
    internal static bool offline;
    internal static List<FriendInfo> friends;
    internal static Room room;
    internal static readonly List<Room> rooms = new List<Room>();
    internal static readonly Dictionary<string, string> online = new Dictionary<string, string>();
    internal static readonly Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();
    internal static readonly Dictionary<int, Action> scenes = new Dictionary<int, Action>();
    static readonly Dictionary<int, int> lastViewNumber = new Dictionary<int, int>();

    static PhotonServer()
    {
        Host.OnReset += Reset;
        Reset();
    }

    public static void Reset()
    {
        local = new PhotonPlayer(true, -1, "");
        connected = false;
        room = null;
        rooms.Clear();
        online.Clear();
        prefabs.Clear();
        scenes.Clear();
        lastViewNumber.Clear();
        offline = false;
        friends = null;
        PunTeams.UpdateTeams();
    }

    public static void Connect(string nickName)
    {
        connected = true;
        local.NickName = nickName;
        online[nickName] = room == null ? "" : room.Name;
    }

    public static bool JoinOrCreateRoom(string roomName)
    {
        if (!PhotonNetwork.connected || room != null)
        {
            Debug.LogError("JoinOrCreateRoom failed. Client is " + (room != null ? "already in a room" : "not connected") + ".");
            return false;
        }
        Room joined = null;
        foreach (Room r in rooms)
        {
            if (r.Name == roomName) joined = r;
        }
        if (joined == null)
        {
            joined = new Room(roomName);
            rooms.Add(joined);
        }
        else if (!joined.IsOpen || (joined.MaxPlayers > 0 && joined.PlayerCount >= joined.MaxPlayers))
        {
            return false;
        }
        local.ID = ++joined.lastActorNumber;
        joined.players.Add(local);
        room = joined;
        if (connected) online[local.NickName] = roomName;
        PunTeams.UpdateTeams();
        return true;
    }

    public static PhotonPlayer AddPlayer(string nickName)
    {
        if (room == null) throw new InvalidOperationException("AddPlayer needs the local player in a room (JoinOrCreateRoom).");
        PhotonPlayer player = new PhotonPlayer(false, ++room.lastActorNumber, nickName);
        room.players.Add(player);
        online[nickName] = room.Name;
        PunTeams.UpdateTeams();
        return player;
    }

    public static void SetFriendOnline(string userId, string roomName) { online[userId] = roomName ?? ""; }

    public static void SetFriendOffline(string userId) { online.Remove(userId); }

    public static void AddRoom(string name, params string[] nickNames)
    {
        Room listed = new Room(name);
        foreach (string nickName in nickNames) listed.players.Add(new PhotonPlayer(false, ++listed.lastActorNumber, nickName));
        rooms.Add(listed);
    }

    public static void RegisterPrefab(GameObject prefab) { prefabs[prefab.name] = prefab; }

    public static void RegisterScene(int index, Action build) { scenes[index] = build; }

    internal static void Leave()
    {
        room.players.Remove(local);
        if (room.players.Count == 0) rooms.Remove(room);
        if (connected) online[local.NickName] = "";
        room = null;
        local.ID = -1;
        PunTeams.UpdateTeams();
    }

    internal static PhotonPlayer MasterClient()
    {
        if (PhotonNetwork.offlineMode) return local;
        return room == null || room.players.Count == 0 ? null : room.players[0];
    }

    internal static PhotonPlayer FindPlayer(int actorNumber)
    {
        if (room == null) return null;
        foreach (PhotonPlayer player in room.players)
        {
            if (player.ID == actorNumber) return player;
        }
        return null;
    }

    /// <summary>
    /// Unlike PUN, this stub never reuses released numbers and never stops at MAX_VIEW_IDS. If
    /// MAX_VIEW_IDS were 1000, owner 2 would get 2001, then 2002, and its 1000th id would fall into
    /// owner 3's range.
    /// </summary>
    internal static int AllocateViewID(int ownerId)
    {
        int last;
        lastViewNumber.TryGetValue(ownerId, out last);
        lastViewNumber[ownerId] = last + 1;
        return ownerId * PhotonNetwork.MAX_VIEW_IDS + last + 1;
    }
}
