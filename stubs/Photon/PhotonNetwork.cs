// Stand-in for PUN classic's PhotonNetwork: connection state, the room and its players, friends, instantiation and level loading.
using System;
using System.Collections.Generic;
using UnityEngine;

public static class PhotonNetwork
{
    public const int MAX_VIEW_IDS = 1000;

    public static bool offlineMode
    {
        get { return PhotonServer.offline; }
        set { PhotonServer.offline = value; }
    }

    public static List<FriendInfo> Friends
    {
        get { return PhotonServer.friends; }
        internal set { PhotonServer.friends = value; }
    }

    public static bool connected { get { return offlineMode || PhotonServer.connected; } }
    public static bool insideLobby { get { return PhotonServer.connected && !offlineMode && room == null; } }
    public static bool inRoom { get { return room != null; } }
    public static bool isMasterClient { get { return player.IsMasterClient; } }
    public static PhotonPlayer player { get { return PhotonServer.local; } }
    public static Room room { get { return PhotonServer.room; } }

    public static PhotonPlayer[] playerList
    {
        get { return room == null ? new PhotonPlayer[0] : room.players.ToArray(); }
    }

    public static PhotonPlayer[] otherPlayers
    {
        get
        {
            List<PhotonPlayer> others = new List<PhotonPlayer>(playerList);
            others.Remove(player);
            return others.ToArray();
        }
    }

    /// <summary>
    /// Fills Friends before returning; in PUN the request goes to the server and Friends is filled
    /// only when the answer arrives.
    /// </summary>
    public static bool FindFriends(string[] friendsToFind)
    {
        if (!PhotonServer.connected || offlineMode) return false;
        List<FriendInfo> friends = new List<FriendInfo>();
        foreach (string userId in friendsToFind)
        {
            string where;
            bool online = PhotonServer.online.TryGetValue(userId, out where);
            friends.Add(new FriendInfo { UserId = userId, IsOnline = online, Room = online ? where : "" });
        }
        Friends = friends;
        return true;
    }

    public static RoomInfo[] GetRoomList()
    {
        List<RoomInfo> listed = new List<RoomInfo>();
        foreach (Room listedRoom in PhotonServer.rooms)
        {
            if (listedRoom.IsVisible) listed.Add(listedRoom);
        }
        return listed.ToArray();
    }

    // The server runs in this process, so a round trip takes no measurable time.
    public static int GetPing() { return 0; }

    /// <summary>
    /// The group argument is ignored here; PUN assigns it to the new object's PhotonViews as their
    /// group.
    /// </summary>
    public static GameObject Instantiate(string prefabName, Vector3 position, Quaternion rotation, byte group)
    {
        return Spawn("Instantiate", prefabName, position, rotation, player);
    }

    /// <summary>
    /// The data argument is ignored too; in PUN it reaches the new object's PhotonView as its
    /// instantiation data.
    /// </summary>
    public static GameObject InstantiateSceneObject(string prefabName, Vector3 position, Quaternion rotation, byte group, object[] data)
    {
        return Spawn("InstantiateSceneObject", prefabName, position, rotation, null);
    }

    static GameObject Spawn(string call, string prefabName, Vector3 position, Quaternion rotation, PhotonPlayer owner)
    {
        GameObject prefab;
        if (!inRoom)
        {
            Debug.LogError("Failed to " + call + " prefab: " + prefabName + ". Client should be in a room. Current connectionStateDetailed: " + State());
            return null;
        }
        if (owner == null && !isMasterClient)
        {
            Debug.LogError("Failed to " + call + " prefab: " + prefabName + ". Client is not the MasterClient in this room.");
            return null;
        }
        if (!PhotonServer.prefabs.TryGetValue(prefabName ?? "", out prefab) || prefab == null)
        {
            Debug.LogError("Failed to " + call + " prefab: " + prefabName + ". Verify the Prefab is in a Resources folder (and not in a subfolder)");
            return null;
        }
        if (prefab.GetComponent<PhotonView>() == null)
        {
            Debug.LogError("Failed to " + call + " prefab:" + prefabName + ". Prefab must have a PhotonView component.");
            return null;
        }
        GameObject go = UnityEngine.Object.Instantiate(prefab, position, rotation);
        foreach (PhotonView view in go.GetComponentsInChildren<PhotonView>(true))
        {
            view.viewID = PhotonServer.AllocateViewID(owner == null ? 0 : owner.ID);
        }
        return go;
    }

    public static void LoadLevel(int levelNumber)
    {
        Action build;
        if (!PhotonServer.scenes.TryGetValue(levelNumber, out build))
        {
            Debug.LogError("Scene with build index: " + levelNumber + " couldn't be loaded because it has not been added to the build settings.");
            return;
        }
        Host.ClearScene();
        build();
    }

    public static bool LeaveRoom()
    {
        if (room == null)
        {
            Debug.LogWarning("PhotonNetwork.room is null. You don't have to call LeaveRoom() when you're not in one. State: " + State());
            return false;
        }
        PhotonServer.Leave();
        return true;
    }

    internal static string State()
    {
        if (!connected) return "PeerCreated";
        return inRoom ? "Joined" : "JoinedLobby";
    }
}
