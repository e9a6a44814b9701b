/*
 * Exercises the friends panel. It checks that adding a friend fills the first free FriendNumber
 * key and that the list shows rows by online state and location. It also checks that joining a
 * friend's room loads the match in the friend's squad, and that deleting a friend removes both its
 * key and its row. PhotonServer is reset along with Host and PlayerPrefs, so each test starts with
 * no friends or rooms.
 */
using Example;
using UnityEngine;
using UnityEngine.UI;
using vec.royale;
using Xunit;

namespace Tests
{
    public class FriendsTests
    {
        public FriendsTests()
        {
            Host.Reset();
            PlayerPrefs.DeleteAll();
            PhotonServer.Reset();
        }

        [Fact]
        public void K1_add_friend_saves_the_first_free_FriendNumber()
        {
            FriendsScene scene = FriendsScene.Build();
            Host.Step();
            scene.Add("Omar");
            scene.Add("Lina");
            // Removing FriendNumber1 frees the first slot, so Ali must fill key 1 instead of key
            // 3, while Lina stays in key 2.
            PlayerPrefs.DeleteKey("FriendNumber1");
            scene.Add("Ali");
            Assert.Equal("Ali", PlayerPrefs.GetString("FriendNumber1"));
            Assert.Equal("Lina", PlayerPrefs.GetString("FriendNumber2"));
            // A successful add clears the name field and shows the loading indicator.
            Assert.Equal("", scene.Friends.FriendName.text);
            Assert.True(scene.Friends.Loading.activeSelf);
        }

        [Fact]
        public void K2_list_shows_in_room_lobby_match_and_offline_rows()
        {
            FriendsScene scene = FriendsScene.BuildListed();
            ObjFriende[] rows = scene.Rows();
            // Three of the four saved friends are online, giving 3/4 in the header.
            Assert.Equal("FRIENDS (3/4)", scene.Friends.GetComponent<Text>().text);
            Assert.Equal(4, rows.Length);
            AssertRow(rows[0], "Omar", "Online", "", true);
            Assert.Equal("OmarRoom", rows[0].NameFriendRoom);
            AssertRow(rows[1], "Lina", "Online", "In Lobby", true);
            AssertRow(rows[2], "Ali", "Online", "In Match", true);
            // The offline friend's name is expected after ArabicFixerTool.FixLine, the form the
            // row displays.
            AssertRow(rows[3], ArabicFixerTool.FixLine("سارة"), "Offline", "", false);
            Assert.True(rows[0].ButtonJoin.activeSelf);
            // Only the friend in a room offers Join; being in the lobby or in a match is not
            // joinable.
            Assert.False(rows[1].ButtonJoin.activeSelf || rows[2].ButtonJoin.activeSelf || rows[3].ButtonJoin.activeSelf);
            Assert.False(scene.Friends.Loading.activeSelf);
        }

        static void AssertRow(ObjFriende row, string name, string state, string where, bool green)
        {
            Assert.Equal(name, row.TextNamePlayer.text);
            Assert.Equal(state, row.StatePlayer.text);
            Assert.Equal(where, row.WhereisPlayerText.text);
            // The green channel of the status icon is 1 for online and 0 for offline.
            Assert.Equal(green ? 1f : 0f, row.IconStatePlayer.GetComponent<Image>().color.g);
        }

        [Fact]
        public void K3_join_friend_room_sets_prefs_shows_loading_and_lands_in_the_friends_room_and_squad()
        {
            FriendsScene scene = FriendsScene.BuildListed();
            // Joining the friend who is only in the lobby loads no match, so no AirPlane appears.
            scene.Rows()[1].JoinRoomFriend();
            Assert.Null(GameObject.Find("AirPlane"));
            scene.Rows()[0].JoinRoomFriend();
            Assert.Equal("Omar", PlayerPrefs.GetString("IWantJoinFriend"));
            Assert.Equal("Squad", PlayerPrefs.GetString("ModeGame"));
            Assert.Equal("OmarRoom", PlayerPrefs.GetString("IwantJoinCustumRoom"));
            Assert.True(scene.Loading.LoadingPanel.activeSelf);
            Assert.NotNull(GameObject.Find("AirPlane"));
            // Loading the match destroys the friends panel, which Unity then reports as null.
            Assert.True(scene.Friends == null);
            Assert.Equal("OmarRoom", PhotonNetwork.room.Name);
            Assert.Contains(PhotonNetwork.otherPlayers, player => player.NickName == "Omar");
            // After 4.5 seconds the loading panel is gone and the local player has joined Omar's
            // squad, tagged Squad1.
            Host.Run(4.5f, 0.05f);
            Assert.True(scene.Loading.LoadingPanel == null);
            Assert.Contains("I'm in Team: Squad1 With My Friend: Omar", Host.Log);
            Assert.Equal("Squad1", PlayerSettingScriptNow.LocalPlayerInstance.tag);
        }

        [Fact]
        public void K4_delete_friend_after_confirming_removes_key_and_row()
        {
            FriendsScene scene = FriendsScene.BuildListed();
            ObjFriende sara = scene.Rows()[3];
            sara.ShowDeleteFriendTable();
            // Cancelling first checks that the confirm panel closes without deleting anything.
            sara.CancelDeleteFriend();
            Assert.False(sara.DeletePanal.activeSelf);
            sara.ShowDeleteFriendTable();
            Assert.True(sara.DeletePanal.activeSelf);
            sara.DeleteFriend();
            // One step lets the deletion run: key FriendNumber4 is removed and the row object is
            // destroyed.
            Host.Step();
            Assert.False(PlayerPrefs.HasKey("FriendNumber4"));
            Assert.True(sara == null);
            // After three seconds the list has been rebuilt with three rows, all of them online,
            // so the header reads 3/3.
            Host.Run(3f);
            Assert.Equal(3, scene.Rows().Length);
            Assert.Equal("FRIENDS (3/3)", scene.Friends.GetComponent<Text>().text);
        }
    }
}
