/*
 * Fills one friend-list row from a friend's name, online state and location, showing a join button
 * only when the friend is online and in a room. Joining stores the friend's name, a Squad mode and
 * the room name in PlayerPrefs, starts the loading screen and loads scene 2. Deleting removes the
 * friend's name from the PlayerPrefs slots FriendNumber1 to FriendNumber50 behind a confirmation
 * panel.
 */
using UnityEngine;
using UnityEngine.UI;

namespace vec.royale
{
    public class ObjFriende : UnityEngine.MonoBehaviour
    {

        public Text TextNamePlayer;
        public Text StatePlayer;
        public GameObject IconStatePlayer;
        public Text WhereisPlayerText;

        public GameObject ButtonJoin;
        public string NameFriendRoom;

        /// <summary>
        /// Keeps the raw name, since the displayed text may be rewritten for Arabic shaping;
        /// joining and deleting both use this value.
        /// </summary>
        string NamePlayerForIfWantDelete;

        public GameObject DeletePanal;
        public void SetFriendSetting(string NamePlayer, string state, string WhereIsPlayer,string roomName)
        {
            TextNamePlayer.text = NamePlayer;

            // If the name contains any of the listed Arabic letters, the displayed text is passed
            // through ArabicFixerTool.FixLine.
            if (TextNamePlayer.text.Contains("ا") || TextNamePlayer.text.Contains("ب") || TextNamePlayer.text.Contains("ت") ||
               TextNamePlayer.text.Contains("ث") || TextNamePlayer.text.Contains("ج") || TextNamePlayer.text.Contains("ح") ||
               TextNamePlayer.text.Contains("خ") || TextNamePlayer.text.Contains("د") || TextNamePlayer.text.Contains("ذ") ||
               TextNamePlayer.text.Contains("ر") || TextNamePlayer.text.Contains("ز") || TextNamePlayer.text.Contains("س") ||
               TextNamePlayer.text.Contains("ش") || TextNamePlayer.text.Contains("ص") || TextNamePlayer.text.Contains("ض") ||
               TextNamePlayer.text.Contains("ط") || TextNamePlayer.text.Contains("ظ") || TextNamePlayer.text.Contains("ع") ||
               TextNamePlayer.text.Contains("غ") || TextNamePlayer.text.Contains("ف") || TextNamePlayer.text.Contains("ق") ||
               TextNamePlayer.text.Contains("ك") || TextNamePlayer.text.Contains("ل") || TextNamePlayer.text.Contains("م") ||
               TextNamePlayer.text.Contains("ن") || TextNamePlayer.text.Contains("ه") || TextNamePlayer.text.Contains("و") ||
               TextNamePlayer.text.Contains("ي") || TextNamePlayer.text.Contains("ء"))
            {
                TextNamePlayer.text = ArabicFixerTool.FixLine(TextNamePlayer.text);
            }

            NamePlayerForIfWantDelete = NamePlayer;

            // A state other than "Online" or "Offline" leaves every widget as it was; likewise an
            // online location other than the three listed leaves the button and location text
            // unchanged.
            if(state == "Online")
            {
                IconStatePlayer.GetComponent<Image>().color = new Color32(0,255,23,255);
                StatePlayer.text = state;

                if (WhereIsPlayer == "In Lobby")
                {
                    ButtonJoin.SetActive(false);
                    NameFriendRoom = "";
                    WhereisPlayerText.text = WhereIsPlayer;
                }
                else if (WhereIsPlayer == "In Match")
                {
                    ButtonJoin.SetActive(false);
                    NameFriendRoom = "";
                    WhereisPlayerText.text = WhereIsPlayer;
                }
                else if(WhereIsPlayer == "In Room")
                {
                    // Only a friend in a room is joinable; the room name saved here is what
                    // JoinRoomFriend checks and uses.
                    ButtonJoin.SetActive(true);
                    NameFriendRoom = roomName;
                    WhereisPlayerText.text = "";
                }
            }
            else if (state == "Offline")
            {
                IconStatePlayer.GetComponent<Image>().color = new Color32(255, 0, 0, 255);
                ButtonJoin.SetActive(false);

                StatePlayer.text = "Offline";

                NameFriendRoom = "";
                WhereisPlayerText.text = "";
            }
        }

        public void JoinRoomFriend()
        {
            // An empty room name means the friend was last shown as not joinable, so nothing
            // happens.
            if(NameFriendRoom != "")
            {
                PlayerPrefs.SetString("IWantJoinFriend", NamePlayerForIfWantDelete);
                PlayerPrefs.SetString("ModeGame", "Squad");
                GameObject.FindGameObjectWithTag("LoadingManage").GetComponent<LoadingManager>().LoadingStartGameForMatch();
                PlayerPrefs.SetString("IwantJoinCustumRoom", NameFriendRoom);
                PhotonNetwork.LoadLevel(2);
            }
        }

        public void ShowDeleteFriendTable()
        {
            DeletePanal.SetActive(true);
        }

        public void CancelDeleteFriend()
        {
            DeletePanal.SetActive(false);
        }
        /// <summary>
        /// Every slot from 1 to 50 holding this name is removed; Destroy takes effect after the
        /// frame, so the loop still checks all slots.
        /// </summary>
        public void DeleteFriend()
        {
            DeletePanal.SetActive(false);
            for (int i = 1; i < 51; i++)
            {
                if(PlayerPrefs.HasKey("FriendNumber" + i ))
                {
                    if(PlayerPrefs.GetString("FriendNumber" + i) == NamePlayerForIfWantDelete)
                    {
                        PlayerPrefs.DeleteKey("FriendNumber" + i);
                        Destroy(gameObject);
                    }
                }
            }
        }
    }

}
