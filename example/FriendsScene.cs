/*
 * Builds the menu's friends panel and a loading manager, and connects to the server under the
 * "PlayerName" pref. Build also registers LoadMatch as the loader for scene index 2. BuildListed
 * sets four friends in different online states on the server, opens the panel and adds each one
 * through the name input. Play prints the rows, deletes the fourth, then joins the first friend's
 * room; that loads scene 2, where LoadMatch builds the match and feeds the friend's squad tag to
 * the second player.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using vec.royale;

namespace Example
{
    // The menu's friends panel, connected to the lobby: FindFriendNow on the "FRIENDS" header, the ObjFriende row prefab,
    // and the LoadingManager tagged LoadingManage that shows the loading panel while a friend's match loads (scene index 2).
    public class FriendsScene
    {
        public FindFriendNow Friends;
        public GameObject Panel;
        public LoadingManager Loading;

        public static FriendsScene Build()
        {
            FriendsScene scene = new FriendsScene();
            // When scene index 2 loads, LoadMatch builds the match.
            PhotonServer.RegisterScene(2, LoadMatch);
            // The same default name is used in LoadMatch, so both places agree when the pref is
            // unset.
            PhotonServer.Connect(PlayerPrefs.GetString("PlayerName", "Player9563"));

            GameObject header = new GameObject("FriendsHeader");
            header.AddComponent<Text>();
            scene.Friends = header.AddComponent<FindFriendNow>();
            scene.Panel = PropsScene.Placeholder("FriendsPanel", header);
            // The panel is assigned to FindFriendNow's ChatUI field, and every panel widget below
            // is created as its child.
            scene.Friends.ChatUI = scene.Panel;
            scene.Friends.FriendScrool = ChatScene.Ui<RectTransform>("FriendScrool", scene.Panel).gameObject;
            scene.Friends.NoFrienndsText = PropsScene.Placeholder("NoFrienndsText", scene.Panel);
            scene.Friends.NoFrienndsText2 = PropsScene.Placeholder("NoFrienndsText2", scene.Panel);
            scene.Friends.Loading = PropsScene.Placeholder("Loading", scene.Panel);
            scene.Friends.FriendName = ChatScene.Ui<InputField>("FriendName", scene.Panel);

            GameObject row = new GameObject("FriendObject");
            row.AddComponent<RectTransform>();
            ObjFriende friend = row.AddComponent<ObjFriende>();
            friend.TextNamePlayer = ChatScene.Ui<Text>("TextNamePlayer", row);
            friend.StatePlayer = ChatScene.Ui<Text>("StatePlayer", row);
            friend.IconStatePlayer = ChatScene.Ui<Image>("IconStatePlayer", row).gameObject;
            friend.WhereisPlayerText = ChatScene.Ui<Text>("WhereisPlayerText", row);
            friend.ButtonJoin = ChatScene.Ui<Button>("ButtonJoin", row).gameObject;
            friend.DeletePanal = PropsScene.Placeholder("DeletePanal", row);
            // The filled-in row is registered as the prefab FindFriendNow instantiates for each
            // friend.
            scene.Friends.FriendObject = Host.Prefab(row);

            GameObject loading = new GameObject("LoadingManager");
            // The tag must be exactly "LoadingManage". DontDestroyOnLoad keeps this object alive
            // through the scene load, so Play can check its panel afterwards.
            loading.tag = "LoadingManage";
            scene.Loading = loading.AddComponent<LoadingManager>();
            scene.Loading.LoadingPanel = PropsScene.Placeholder("CanvasBackgroundsLoading", loading);
            UnityEngine.Object.DontDestroyOnLoad(loading);
            return scene;
        }

        // Scene index 2, the match a friend's room leads to; the friend's client streams its squad tag to the player who joins.
        static void LoadMatch()
        {
            MatchScene match = MatchScene.Build(PlayerPrefs.GetString("PlayerName", "Player9563"), null);
            // A reading stream (false) carrying true, "Squad1" and false is passed to the second
            // player's OnPhotonSerializeView as if the friend's client had sent it.
            match.Other.OnPhotonSerializeView(new PhotonStream(false, new object[] { true, "Squad1", false }), new PhotonMessageInfo());
        }

        // The friends panel after the server has Omar in a listed room, Lina in the lobby, Ali in a match (room not listed)
        // and سارة offline, and the player has added all four and opened the panel.
        public static FriendsScene BuildListed()
        {
            FriendsScene scene = Build();
            // Of the four friends, one is in a room that is listed, one is online with no room,
            // and one is in a room that was never added. The fourth is never set online.
            PhotonServer.AddRoom("OmarRoom", "Omar");
            PhotonServer.SetFriendOnline("Omar", "OmarRoom");
            PhotonServer.SetFriendOnline("Lina", null);
            PhotonServer.SetFriendOnline("Ali", "AliMatch");
            Host.Step();
            scene.Panel.SetActive(true);
            foreach (string name in new string[] { "Omar", "Lina", "Ali", "سارة" })
            {
                scene.Add(name);
            }
            // The panel is opened only after one step. Once all four friends are added, it runs
            // 3.1 s before the rows are read.
            Host.Run(3.1f);
            return scene;
        }

        public void Add(string name)
        {
            Friends.FriendName.text = name;
            Friends.AddFriend();
        }

        public ObjFriende[] Rows()
        {
            // true includes inactive rows, so hidden rows are listed too.
            return Friends.FriendScrool.GetComponentsInChildren<ObjFriende>(true);
        }

        public void Print()
        {
            Console.WriteLine("  " + Friends.GetComponent<Text>().text);
            foreach (ObjFriende row in Rows())
            {
                Color icon = row.IconStatePlayer.GetComponent<Image>().color;
                // The icon counts as green when its green channel exceeds its red channel, and as
                // red otherwise. The Join part is printed only while ButtonJoin is active.
                Console.WriteLine("  " + row.name + ": " + row.TextNamePlayer.text + " | " + row.StatePlayer.text + " | " + row.WhereisPlayerText.text
                    + " | icon " + (icon.g > icon.r ? "green" : "red") + (row.ButtonJoin.activeSelf ? " | Join " + row.NameFriendRoom : ""));
            }
        }

        public static void Play()
        {
            Host.Reset();
            FriendsScene scene = BuildListed();
            Console.WriteLine("friends added: " + PlayerPrefs.GetString("FriendNumber1") + ", " + PlayerPrefs.GetString("FriendNumber2") + ", "
                + PlayerPrefs.GetString("FriendNumber3") + ", " + PlayerPrefs.GetString("FriendNumber4"));
            scene.Print();
            // Index 3 is the fourth row GetComponentsInChildren returns.
            ObjFriende offline = scene.Rows()[3];
            offline.ShowDeleteFriendTable();
            Console.WriteLine("delete " + offline.TextNamePlayer.text + "? confirm panel shown: " + offline.DeletePanal.activeSelf);
            offline.DeleteFriend();
            Host.Run(3f);
            // Shows whether the "FriendNumber4" key still exists once the delete has run for 3 s.
            Console.WriteLine("after deleting, FriendNumber4 kept: " + PlayerPrefs.HasKey("FriendNumber4"));
            scene.Print();
            Console.WriteLine("join Omar's room:");
            scene.Rows()[0].JoinRoomFriend();
            Console.WriteLine("  IWantJoinFriend=" + PlayerPrefs.GetString("IWantJoinFriend") + ", ModeGame=" + PlayerPrefs.GetString("ModeGame")
                + ", IwantJoinCustumRoom=" + PlayerPrefs.GetString("IwantJoinCustumRoom"));
            // scene.Friends == null is true once the component has been destroyed, because of
            // Unity's overloaded ==.
            Console.WriteLine("  loading panel shown: " + scene.Loading.LoadingPanel.activeSelf + ", friends panel gone: " + (scene.Friends == null));
            Host.Run(4.5f, 0.05f);
            Console.WriteLine("  room " + PhotonNetwork.room.Name + ": " + string.Join(", ", (object[])PhotonNetwork.playerList) + " | loading panel gone: " + (scene.Loading.LoadingPanel == null));
            Console.WriteLine("  squad: " + Host.Log.Find(line => line.StartsWith("I'm in Team: ")) + " | my tag " + PlayerSettingScriptNow.LocalPlayerInstance.tag);
        }
    }
}
