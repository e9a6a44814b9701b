/*
 * Shows a friends list built from up to 50 names stored in PlayerPrefs under FriendNumber1 to
 * FriendNumber50, refreshed every 3 seconds by GetFriendsState. Each refresh reads the stored
 * names and destroys the rows left from the last refresh by finding them by name. It then asks
 * Photon for these friends' status and resizes the scroll content. After that it creates one row
 * per entry in PhotonNetwork.Friends, placed by LocPlayerObject, and writes "FRIENDS
 * (online/total)" into this object's Text. The first refresh runs even while ChatUI is hidden, so
 * the header count is filled in early. Later refreshes rebuild only while ChatUI is active.
 * AddFriend only writes a name into a free slot, and the next refresh shows it.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace vec.royale
{
    public class FindFriendNow : MonoBehaviour
    {

        public GameObject ChatUI;
        public GameObject NoFrienndsText;
        public GameObject NoFrienndsText2;
        public GameObject FriendObject;
        /// <summary>
        /// Parent for the created rows; its RectTransform is friendListRect, whose height the
        /// refresh sets.
        /// </summary>
        public GameObject FriendScrool;
        /// <summary>
        /// Reused for each newly created row; it holds no state between refreshes.
        /// </summary>
        RectTransform friendRowRect;
        RectTransform friendListRect;
        private string[] FriendNames;
        /// <summary>
        /// Y offset for row k is LocPlayerObject[k]: index 0 is 0, then -45, then steps of -85, so
        /// row 1 sits at -45 and row 2 at -130. There are 55 entries, indices 0 to 54.
        /// </summary>
        private float[] LocPlayerObject;
        private string[] PlayerFriendsListarray;
        /// <summary>
        /// Index of the next row, reset to 1 on each refresh. It picks the row's y offset and also
        /// its name "Friend N".
        /// </summary>
        int NumberScrool = 1;
        int forcheckPlayers = 1;
        /// <summary>
        /// While true, the next refresh that finds friends scrolls the list to y -343. It is set
        /// back to true whenever a refresh finds ChatUI inactive, so reopening the chat scrolls to
        /// the top again.
        /// </summary>
        bool firsttimeshowfriend;
        /// <summary>
        /// Turned on by AddFriend and turned off when a refresh finishes, on both the empty path
        /// and the path with friends.
        /// </summary>
        public GameObject Loading;
        List<string> PlayerFriendsList = new List<string>();
        /// <summary>
        /// Selects the branch that runs regardless of ChatUI. It is cleared only when that branch
        /// finds no stored names or gets a non-null PhotonNetwork.Friends. Otherwise the next
        /// refresh takes this branch again.
        /// </summary>
        bool IsFirstRunToCheckNumbersFriendsOnline = true;
        public InputField FriendName;

        int HowFriendIhave;
        int HowFriendOnline;
        int HowFriendsoffline;
        // Start is called before the first frame update
        void Start()
        {
            firsttimeshowfriend = true;
            friendListRect = FriendScrool.GetComponent<RectTransform>();
            FriendNames = new string[] { "friend_a", "friend_b", "friend_c", "friend_d", "friend_e", "friend_f", "friend_g", "friend_f", "friend_h", "friend_i", "friend_j", "friend_k"};

            LocPlayerObject = new float[] { 0, -45f, -130f, -215f, -300f, -385f, -470f, -555f, -640f, -725f, -810f, -895f, -980f, -1065f, -1150f, -1235f, -1320f,
            -1405f, -1490f, -1575f, -1660f, -1745f, -1830f, -1915f, -2000f, -2085f, -2170f, -2255f, -2340f, -2425f, -2510f, -2595f, -2680f, -2765f, -2850f,
            -2935f, -3020f, -3105f, -3190f, -3275f, -3360f, -3445f, -3530f, -3615f, -3700f, -3785f, -3870f, -3955f, -4040f, -4125f, -4210f, -4295f, -4380f, -4465f, -4550f };

            // Runs at once and then every 3 seconds for as long as this component is enabled.
            InvokeRepeating("GetFriendsState",0f,3f);
        }

        // Update is called once per frame
        void Update()
        {
            
        }

        void GetFriendsState()
        {
            // The list and both counters start empty on each refresh, so the header never adds up
            // across refreshes.
            PlayerFriendsList.Clear();
            HowFriendOnline = 0;
            HowFriendsoffline = 0;
            if (IsFirstRunToCheckNumbersFriendsOnline == false)
            {
                // activeInHierarchy is also false when a parent of ChatUI is inactive, which sends
                // the refresh to the else branch.
                if(ChatUI.activeInHierarchy == true)
                {
                    /* Get numbers of Friends and Wright on Screen */

                    for (int i = 1; i < 51; i++)
                    {
                        // Empty slots are skipped, so the array keeps slot order with no gaps.
                        // With slots 1, 2 and 4 filled it has three names.
                        if (PlayerPrefs.HasKey("FriendNumber" + (i)) == true)
                        {
                            PlayerFriendsList.Add(PlayerPrefs.GetString("FriendNumber" + (i)));
                        }
                    }
                    PlayerFriendsListarray = PlayerFriendsList.ToArray();
                    NumberScrool = 1;
                    for (int j = 0; j < 55; j++)
                    {
                        // Rows are named "Friend 1", "Friend 2" and so on, so this loop finds them
                        // by name. GameObject.Find only finds active objects. Destroy removes them
                        // at the end of the frame, after the new rows below have been made.
                        Destroy(GameObject.Find("Friend " + j));
                    }
                    if (PlayerFriendsListarray.Length != 0)
                    {
                        NoFrienndsText.SetActive(false);
                        NoFrienndsText2.SetActive(false);
                        // The rows below are built from whatever PhotonNetwork.Friends holds at
                        // this moment, which can come from an earlier request.
                        PhotonNetwork.FindFriends(PlayerFriendsListarray);
                        // Height grows with the number of names: 8 names give 8*100-50 = 750 and 4
                        // or 5 give count*100, for example 400. With 1 to 3 names the height is
                        // left as it was.
                        if (PlayerFriendsListarray.Length > 5)
                        {
                            friendListRect.sizeDelta = new Vector2(443, (PlayerFriendsListarray.Length * 100) - 50);
                        }
                        else if (PlayerFriendsListarray.Length > 3 && PlayerFriendsListarray.Length < 6)
                        {
                            friendListRect.sizeDelta = new Vector2(443, (PlayerFriendsListarray.Length * 100));
                        }
                        if (firsttimeshowfriend == true)
                        {
                            friendListRect.anchoredPosition = new Vector2(0f, -343f);
                            firsttimeshowfriend = false;
                        }
                    }
                    else
                    {
                        // With no stored names, the panel gets a fixed height of 466, the
                        // empty-list texts show, and the header reads 0/0.
                        friendListRect.sizeDelta = new Vector2(443, 466);
                        NoFrienndsText.SetActive(true);
                        NoFrienndsText2.SetActive(true);
                        Debug.Log("No Friends");
                        Loading.SetActive(false);
                        for (int t = 1; t < 51; t++)
                        {
                            if (PlayerPrefs.HasKey("FriendNumber" + (t)) == true)
                            {
                                PlayerPrefs.DeleteKey("FriendNumber" + (t));
                            }
                        }
                        PlayerFriendsList.Clear();
                        GetComponent<UnityEngine.UI.Text>().text = "FRIENDS (0/0)";
                    }


                    // These are the rooms the client knows from the lobby; they decide between "In
                    // Room" and "In Match" below.
                    RoomInfo[] rooms = PhotonNetwork.GetRoomList();

                    if (PlayerFriendsListarray.Length != 0)
                    {


                        // PhotonNetwork.Friends stays null until a friend list has been received.
                        // In that case no rows are made, but the header and Loading are still
                        // updated below.
                        if (PhotonNetwork.Friends != null)
                        {

                            foreach (var info in PhotonNetwork.Friends)
                            {

                                if (info.IsOnline == true)
                                {
                                    HowFriendOnline = HowFriendOnline + 1;
                                    if (info.IsInRoom == true)
                                    {
                                        // Each friend in a room gets exactly one row. It is "In
                                        // Room" with the room name if that name appears among the
                                        // known rooms, and "In Match" if it does not or if no
                                        // rooms are known. With rooms [A, B], a friend in B
                                        // matches at p=1, and a friend in C takes the first branch
                                        // at p=1. The loop always breaks by p = rooms.Length-1, so
                                        // the final value of p is never reached.
                                        for (int p = 0; p < rooms.Length + 1; p++)
                                        {
                                            Debug.Log("rooms counts: " + rooms.Length);
                                            // && binds tighter than ||, so this reads: no rooms at
                                            // all, or the last room has been reached without a
                                            // name match.
                                            if (rooms.Length == 0 || p == rooms.Length - 1 && rooms[rooms.Length - 1].Name != info.Room)
                                            {
                                                Debug.Log(info.UserId + " - Online, In Match");
                                                GameObject friendRow = Instantiate(FriendObject);
                                                friendRow.transform.SetParent(FriendScrool.transform);
                                                friendRowRect = friendRow.GetComponent<RectTransform>();
                                                // SetParent keeps world position and scale. So the
                                                // offsets are zeroed first, then anchoredPosition
                                                // sets the row's y, and localScale is put back to 1
                                                // under the new parent.
                                                friendRowRect.offsetMin = new Vector2(0, 0);
                                                friendRowRect.offsetMax = new Vector2(0, 0);
                                                friendRowRect.anchoredPosition = new Vector2(0, LocPlayerObject[NumberScrool]);
                                                friendRowRect.localScale = new Vector3(1f, 1f, 1f);
                                                friendRow.GetComponent<ObjFriende>().SetFriendSetting(info.UserId, "Online", "In Match", "");
                                                // This name has to match the "Friend " + j lookup,
                                                // or the row would never be removed on a later
                                                // refresh.
                                                friendRow.transform.name = "Friend " + NumberScrool;
                                                NumberScrool += 1;
                                                break;
                                            }

                                            // p <= rooms.Length-1 keeps rooms[p] inside the array.
                                            if (p <= rooms.Length - 1 && rooms[p].Name == info.Room)
                                            {
                                                Debug.Log(info.UserId + " - Online, And He Is in This Room : " + info.Room);
                                                GameObject friendRow = Instantiate(FriendObject);
                                                friendRow.transform.SetParent(FriendScrool.transform);
                                                friendRowRect = friendRow.GetComponent<RectTransform>();
                                                friendRowRect.offsetMin = new Vector2(0, 0);
                                                friendRowRect.offsetMax = new Vector2(0, 0);
                                                friendRowRect.anchoredPosition = new Vector2(0, LocPlayerObject[NumberScrool]);
                                                friendRowRect.localScale = new Vector3(1f, 1f, 1f);
                                                friendRow.GetComponent<ObjFriende>().SetFriendSetting(info.UserId, "Online", "In Room", info.Room);
                                                friendRow.transform.name = "Friend " + NumberScrool;
                                                NumberScrool += 1;
                                                break;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // An online friend who is not in a room is shown as in the
                                        // lobby, with no room name.
                                        Debug.Log(info.UserId + " - Online in Lobby");
                                        GameObject friendRow = Instantiate(FriendObject);
                                        friendRow.transform.SetParent(FriendScrool.transform);
                                        friendRowRect = friendRow.GetComponent<RectTransform>();
                                        friendRowRect.offsetMin = new Vector2(0, 0);
                                        friendRowRect.offsetMax = new Vector2(0, 0);
                                        friendRowRect.anchoredPosition = new Vector2(0, LocPlayerObject[NumberScrool]);
                                        friendRowRect.localScale = new Vector3(1f, 1f, 1f);
                                        friendRow.GetComponent<ObjFriende>().SetFriendSetting(info.UserId, "Online", "In Lobby", "");
                                        friendRow.transform.name = "Friend " + NumberScrool;
                                        NumberScrool += 1;
                                    }

                                }
                                else if (info.IsOnline == false)
                                {
                                    // Offline friends are counted and listed too; they make up
                                    // part of the total in the header.
                                    HowFriendsoffline = HowFriendsoffline + 1;
                                    GameObject friendRow = Instantiate(FriendObject);
                                    friendRow.transform.SetParent(FriendScrool.transform);
                                    friendRowRect = friendRow.GetComponent<RectTransform>();
                                    friendRowRect.offsetMin = new Vector2(0, 0);
                                    friendRowRect.offsetMax = new Vector2(0, 0);
                                    friendRowRect.anchoredPosition = new Vector2(0, LocPlayerObject[NumberScrool]);
                                    friendRowRect.localScale = new Vector3(1f, 1f, 1f);
                                    friendRow.GetComponent<ObjFriende>().SetFriendSetting(info.UserId, "Offline", "", "");
                                    friendRow.transform.name = "Friend " + NumberScrool;
                                    NumberScrool += 1;
                                }

                            }
                        }
                        // The total counts entries in PhotonNetwork.Friends, not the stored names.
                        // So it can differ from the number of names just sent.
                        int friendCount = HowFriendsoffline + HowFriendOnline;
                        GetComponent<UnityEngine.UI.Text>().text = "FRIENDS (" + HowFriendOnline + "/" + friendCount + ")";
                        Loading.SetActive(false);
                        // Returning here skips the else below; the empty-list path has no early
                        // return and ends at the end of the method.
                        return;
                    }
                }
                else
                {
                    // While the chat is hidden, rows are neither destroyed nor rebuilt, so the old
                    // rows stay as they were.
                    firsttimeshowfriend = true;
                    return;

                }
            }
            else if(IsFirstRunToCheckNumbersFriendsOnline == true)
            {
                // This repeats the steps of the active-chat branch without checking ChatUI, and it
                // also clears the first-run flag.
                Debug.Log("*******I check Friend When Friends InActive*************");
                /* Get numbers of Friends and Wright on Screen */

                for (int i = 1; i < 51; i++)
                {
                    if (PlayerPrefs.HasKey("FriendNumber" + (i)) == true)
                    {
                        PlayerFriendsList.Add(PlayerPrefs.GetString("FriendNumber" + (i)));
                    }
                }
                PlayerFriendsListarray = PlayerFriendsList.ToArray();
                NumberScrool = 1;
                for (int j = 0; j < 55; j++)
                {
                    Destroy(GameObject.Find("Friend " + j));
                }
                if (PlayerFriendsListarray.Length != 0)
                {
                    NoFrienndsText.SetActive(false);
                    NoFrienndsText2.SetActive(false);
                    PhotonNetwork.FindFriends(PlayerFriendsListarray);
                    if (PlayerFriendsListarray.Length > 5)
                    {
                        friendListRect.sizeDelta = new Vector2(443, (PlayerFriendsListarray.Length * 100) - 50);
                    }
                    else if (PlayerFriendsListarray.Length > 3 && PlayerFriendsListarray.Length < 6)
                    {
                        friendListRect.sizeDelta = new Vector2(443, (PlayerFriendsListarray.Length * 100));
                    }
                    if (firsttimeshowfriend == true)
                    {
                        friendListRect.anchoredPosition = new Vector2(0f, -343f);
                        firsttimeshowfriend = false;
                    }
                }
                else
                {
                    friendListRect.sizeDelta = new Vector2(443, 466);
                    NoFrienndsText.SetActive(true);
                    NoFrienndsText2.SetActive(true);
                    Debug.Log("No Friends");
                    Loading.SetActive(false);
                    for (int t = 1; t < 51; t++)
                    {
                        if (PlayerPrefs.HasKey("FriendNumber" + (t)) == true)
                        {
                            PlayerPrefs.DeleteKey("FriendNumber" + (t));
                        }
                    }
                    PlayerFriendsList.Clear();
                    // Clearing the flag here means a player with no stored friends leaves the
                    // first-run branch after one refresh.
                    IsFirstRunToCheckNumbersFriendsOnline = false;
                    GetComponent<UnityEngine.UI.Text>().text = "FRIENDS (0/0)";
                }


                RoomInfo[] rooms = PhotonNetwork.GetRoomList();

                if (PlayerFriendsListarray.Length != 0)
                {


                    if (PhotonNetwork.Friends != null)
                    {

                        foreach (var info in PhotonNetwork.Friends)
                        {

                            if (info.IsOnline == true)
                            {
                                HowFriendOnline = HowFriendOnline + 1;
                                if (info.IsInRoom == true)
                                {
                                    for (int p = 0; p < rooms.Length + 1; p++)
                                    {
                                        Debug.Log("rooms counts: " + rooms.Length);
                                        if (rooms.Length == 0 || p == rooms.Length - 1 && rooms[rooms.Length - 1].Name != info.Room)
                                        {
                                            Debug.Log(info.UserId + " - Online, In Match");
                                            GameObject friendRow = Instantiate(FriendObject);
                                            friendRow.transform.SetParent(FriendScrool.transform);
                                            friendRowRect = friendRow.GetComponent<RectTransform>();
                                            friendRowRect.offsetMin = new Vector2(0, 0);
                                            friendRowRect.offsetMax = new Vector2(0, 0);
                                            friendRowRect.anchoredPosition = new Vector2(0, LocPlayerObject[NumberScrool]);
                                            friendRowRect.localScale = new Vector3(1f, 1f, 1f);
                                            friendRow.GetComponent<ObjFriende>().SetFriendSetting(info.UserId, "Online", "In Match", "");
                                            friendRow.transform.name = "Friend " + NumberScrool;
                                            NumberScrool += 1;
                                            break;
                                        }

                                        if (p <= rooms.Length - 1 && rooms[p].Name == info.Room)
                                        {
                                            Debug.Log(info.UserId + " - Online, And He Is in This Room : " + info.Room);
                                            GameObject friendRow = Instantiate(FriendObject);
                                            friendRow.transform.SetParent(FriendScrool.transform);
                                            friendRowRect = friendRow.GetComponent<RectTransform>();
                                            friendRowRect.offsetMin = new Vector2(0, 0);
                                            friendRowRect.offsetMax = new Vector2(0, 0);
                                            friendRowRect.anchoredPosition = new Vector2(0, LocPlayerObject[NumberScrool]);
                                            friendRowRect.localScale = new Vector3(1f, 1f, 1f);
                                            friendRow.GetComponent<ObjFriende>().SetFriendSetting(info.UserId, "Online", "In Room", info.Room);
                                            friendRow.transform.name = "Friend " + NumberScrool;
                                            NumberScrool += 1;
                                            break;
                                        }

                                    }
                                }
                                else
                                {
                                    Debug.Log(info.UserId + " - Online in Lobby");
                                    GameObject friendRow = Instantiate(FriendObject);
                                    friendRow.transform.SetParent(FriendScrool.transform);
                                    friendRowRect = friendRow.GetComponent<RectTransform>();
                                    friendRowRect.offsetMin = new Vector2(0, 0);
                                    friendRowRect.offsetMax = new Vector2(0, 0);
                                    friendRowRect.anchoredPosition = new Vector2(0, LocPlayerObject[NumberScrool]);
                                    friendRowRect.localScale = new Vector3(1f, 1f, 1f);
                                    friendRow.GetComponent<ObjFriende>().SetFriendSetting(info.UserId, "Online", "In Lobby", "");
                                    friendRow.transform.name = "Friend " + NumberScrool;
                                    NumberScrool += 1;
                                }

                            }
                            else if (info.IsOnline == false)
                            {
                                HowFriendsoffline = HowFriendsoffline + 1;
                                GameObject friendRow = Instantiate(FriendObject);
                                friendRow.transform.SetParent(FriendScrool.transform);
                                friendRowRect = friendRow.GetComponent<RectTransform>();
                                friendRowRect.offsetMin = new Vector2(0, 0);
                                friendRowRect.offsetMax = new Vector2(0, 0);
                                friendRowRect.anchoredPosition = new Vector2(0, LocPlayerObject[NumberScrool]);
                                friendRowRect.localScale = new Vector3(1f, 1f, 1f);
                                friendRow.GetComponent<ObjFriende>().SetFriendSetting(info.UserId, "Offline", "", "");
                                friendRow.transform.name = "Friend " + NumberScrool;
                                NumberScrool += 1;
                            }

                        }
                        // Cleared only once Friends has arrived. Until then, each refresh repeats
                        // this branch even while ChatUI is hidden.
                        IsFirstRunToCheckNumbersFriendsOnline = false;
                    }
                    // This runs even when Friends is null, so the header can read 0/0 while names
                    // are stored.
                    int friendCount = HowFriendsoffline + HowFriendOnline;
                    GetComponent<UnityEngine.UI.Text>().text = "FRIENDS (" + HowFriendOnline + "/" + friendCount + ")";
                    Loading.SetActive(false);
                }
            }

        }

        /// <summary>
        /// Stores the typed name in the first free slot and then clears the field. The list itself
        /// changes only on the next GetFriendsState refresh.
        /// </summary>
        public void AddFriend()
        {
            // Only a fully empty field is ignored; spaces count as a name.
            if (FriendName.text == "")
            {
                return;
            }
            else
            {
                int numberYouHave = 0;
                bool nameSaved = false;
                Loading.SetActive(true);
                NoFrienndsText.SetActive(false);
                NoFrienndsText2.SetActive(false);
                // All 50 slots are checked. Filled ones are counted, and the first empty one gets
                // the name. With slots 1, 2 and 4 filled, the name goes into slot 3 and
                // numberYouHave ends at 3. No check is made against stored names, so adding the
                // same name twice uses two slots.
                for (int i = 1; i < 51; i++)
                {
                    if(PlayerPrefs.HasKey("FriendNumber" + (i)) == true)
                    {

                        numberYouHave = numberYouHave + 1;
                    }
                    else
                    {
                        if (nameSaved == false)
                        {
                            PlayerPrefs.SetString("FriendNumber" + (i), FriendName.text);
                            Debug.Log("Isave in pre: FriendNumber"+i+" , this name: "+FriendName.text);
                            nameSaved = true;
                        }
                          
                    }
                    
                }

                // The count reaches 50 only when every slot was already filled, so nothing was
                // saved and the case is only logged.
                if(numberYouHave >= 50)
                {
                    Debug.Log("you Can't Add More Than 50 Friends! , " +
                        " Please Delete Some Friends. Number Friends Now: "+ numberYouHave);
                }
                // The field is cleared whether or not a slot was free.
                FriendName.text = "";
            }
        }
    }
}
