/*
 * Runs the match flow for a networked player object: waiting for enough players, a shared start
 * countdown, starting the match, topping up bots on the master client, and saving end-of-match
 * results to PlayerPrefs. Most methods here are scheduled with Invoke or InvokeRepeating by their
 * string names and stop themselves with CancelInvoke, so renaming any of them breaks that
 * scheduling without a compile error. CheckStartCount broadcasts the start signal, and
 * CounteringTime ticks only while RealyStartCount is true and IsStartGame is false. On the master,
 * the countdown closes the room and schedules the StartFX RPCs. The two Record methods share the
 * step counter CounterRecorderLose and end by starting SendNewRecord.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

namespace vec.royale
{
    public partial class PlayerSettingScriptNow : Photon.PunBehaviour, IPunObservable
    {
        /// <summary>
        /// Adds a win's results to the locally stored totals, stepping through CounterRecorderLose
        /// from 1 to 6 and ending by starting SendNewRecord and cancelling its own repeating invoke
        /// by name. If the counter is 0 or above 6 when called, no step runs and only the final log
        /// line is printed.
        /// </summary>
        private void RecordWinEvery1Sec()
        {
            // Each block increments the counter, and the next if then tests the new value, so a
            // call that starts at 1 runs every step through 6 in that same call.
            if (CounterRecorderLose == 1)
            {
                int wins = PlayerPrefs.GetInt("PlayerWins", 0);
                wins++;
                PlayerPrefs.SetInt("PlayerWins", wins);
                Debug.Log("1");
                CounterRecorderLose++;
            }
            if (CounterRecorderLose == 2)
            {
                // With no saved value the count is read as 2, so the first recorded match stores
                // 3.
                int matchCount = PlayerPrefs.GetInt("MatchCounts", 2);
                matchCount++;
                PlayerPrefs.SetInt("MatchCounts", matchCount);
                Debug.Log("2");
                CounterRecorderLose++;
            }
            if (CounterRecorderLose == 3)
            {
                // Coins start from 100 when unset; for example, an AllScoreLose of 25 stores 125
                // after the first match.
                int coins = PlayerPrefs.GetInt("PlayerCoins", 100);
                coins = coins + AllScoreLose;
                PlayerPrefs.SetInt("PlayerCoins", coins);
                Debug.Log("3");
                CounterRecorderLose++;
            }
            if (CounterRecorderLose == 4)
            {

                int points = PlayerPrefs.GetInt("PointsPlayer", 0);
                points = points + AllPointLose;

                PlayerPrefs.SetInt("PointsPlayer", points);
                Debug.Log("4");
                CounterRecorderLose++;
            }
            if(CounterRecorderLose == 5)
            {
                int kills = PlayerPrefs.GetInt("PlayerKills", 0);
                kills = kills + numberKiller;
                PlayerPrefs.SetInt("PlayerKills", kills);
                Debug.Log("5");
                CounterRecorderLose++;
            }
            if (CounterRecorderLose == 6)
            {
                // Uploading happens only after all five PlayerPrefs writes. The CancelInvoke
                // string must match this method's name exactly, or the repeat keeps calling it.
                StartCoroutine(SendNewRecord());
                Debug.Log("Finish Record");
                CancelInvoke("RecordWinEvery1Sec");
            }
               
            // This prints on every call, including the one that finishes recording.
            Debug.Log("I Still Record Win");
        }

        /// <summary>
        /// Records a loss with the same counter-driven steps as the win path, sharing
        /// CounterRecorderLose. It increments PlayerLosses instead of PlayerWins and writes kills
        /// before coins and points.
        /// </summary>
        private void RecordLoseEvery1Sec()
        {
            if(CounterRecorderLose == 1)
            {
                int losses = PlayerPrefs.GetInt("PlayerLosses", 0);
                losses++;
                PlayerPrefs.SetInt("PlayerLosses", losses);
                Debug.Log("1");
                CounterRecorderLose++;
            }
            if (CounterRecorderLose == 2)
            {
                // Uses the same default of 2 as the win path, so the first stored count is 3
                // either way.
                int matchCount = PlayerPrefs.GetInt("MatchCounts", 2);
                matchCount++;
                PlayerPrefs.SetInt("MatchCounts", matchCount);
                Debug.Log("2");
                CounterRecorderLose++;

            }
            if (CounterRecorderLose == 3)
            {
                int kills = PlayerPrefs.GetInt("PlayerKills", 0);
                kills = kills + numberKiller;
                Debug.Log("3");

                PlayerPrefs.SetInt("PlayerKills", kills);
                CounterRecorderLose++;
            }
            if (CounterRecorderLose == 4)
            {
                int coins = PlayerPrefs.GetInt("PlayerCoins", 100);
                coins = coins + AllScoreLose;
                Debug.Log("4");

                PlayerPrefs.SetInt("PlayerCoins", coins);
                CounterRecorderLose++;
            }
            if (CounterRecorderLose == 5)
            {
                int points = PlayerPrefs.GetInt("PointsPlayer", 0);
                points = points + AllPointLose;
                Debug.Log("5");

                PlayerPrefs.SetInt("PointsPlayer", points);
                CounterRecorderLose++;
            }
            if(CounterRecorderLose == 6)
            {
                // Ends the sequence the same way as the win path, cancelling this method's own
                // invoke by name.
                StartCoroutine(SendNewRecord());
                Debug.Log("Finish Record");
                CancelInvoke("RecordLoseEvery1Sec");
            }
            
            Debug.Log("I Still Record Lose");
        }
        /// <summary>
        /// Spawns bot players on the master client while the match has not ended. The number
        /// spawned depends on how many real team members there are and how many BotAI-tagged
        /// objects already exist. Cases not listed below, such as no players or more existing bots
        /// than a branch checks for, spawn nothing.
        /// </summary>
        private void StartCreateBots()
        {

            // PhotonNetwork.InstantiateSceneObject only works on the master client, and the
            // spawned bots belong to the room, so only one client decides the count.
            if (PhotonNetwork.isMasterClient && !IsGameEnd)
            {
                // Only players on the red and blue teams are counted, so real players not on
                // either team are left out.
                int player_count = PunTeams.PlayersPerTeam[PunTeams.Team.red].Count + PunTeams.PlayersPerTeam[PunTeams.Team.blue].Count;



                GameObject[] bots;
                // Bots already in the scene are counted by tag, so any spawned prefab must carry
                // the BotAI tag, or more are added on each call.
                bots = GameObject.FindGameObjectsWithTag("BotAI");

                if(bots != null)
                {
                    countAIPlayer = bots.Length;
                }
                else
                {
                    countAIPlayer = 0;
                }

                // The alive count adds FaIntPlay and AIPlaInt to the team members, and it is used
                // only to gate spawning.
                playersalivecount = PunTeams.PlayersPerTeam[PunTeams.Team.red].Count + PunTeams.PlayersPerTeam[PunTeams.Team.blue].Count + FaIntPlay + AIPlaInt;

                // Spawning happens only when more than three participants are counted. For
                // example, 1 team player plus FaIntPlay 2 plus AIPlaInt 0 gives 3, and nothing
                // spawns.
                if (playersalivecount > 3)
                {
                    if (player_count == 1)
                    {
                        if (countAIPlayer == 0)
                        {
                            // The integer Random.Range excludes its maximum, giving 0 to 9, so
                            // values 2 or 9 give a 2 in 10 chance of two bots; otherwise one bot
                            // spawns.
                            int randInt = UnityEngine.Random.Range(0, 10);
                            if (randInt == 2 || randInt == 9)
                            {
                                // Every spawn uses the PlayerNotReal prefab at height 200, with X
                                // and Z drawn independently from the same fixed ranges, so bots
                                // land at scattered points in one area.
                                PhotonNetwork.InstantiateSceneObject(PlayerNotReal.name, new Vector3(UnityEngine.Random.Range(2468, 2218), 200f, UnityEngine.Random.Range(-323, -993)), Quaternion.identity, 0, null);
                                PhotonNetwork.InstantiateSceneObject(PlayerNotReal.name, new Vector3(UnityEngine.Random.Range(2468, 2218), 200f, UnityEngine.Random.Range(-323, -993)), Quaternion.identity, 0, null);
                            }
                            else
                            {
                                PhotonNetwork.InstantiateSceneObject(PlayerNotReal.name, new Vector3(UnityEngine.Random.Range(2468, 2218), 200f, UnityEngine.Random.Range(-323, -993)), Quaternion.identity, 0, null);

                            }


                        }
                    }
                    else if (player_count == 2)
                    {
                        if (countAIPlayer == 0)
                        {
                            int randInt = UnityEngine.Random.Range(0, 10);
                            // With two players, only a roll of 9 gives three bots (1 in 10);
                            // otherwise two spawn.
                            if (randInt == 9)
                            {
                                PhotonNetwork.InstantiateSceneObject(PlayerNotReal.name, new Vector3(UnityEngine.Random.Range(2468, 2218), 200f, UnityEngine.Random.Range(-323, -993)), Quaternion.identity, 0, null);
                                PhotonNetwork.InstantiateSceneObject(PlayerNotReal.name, new Vector3(UnityEngine.Random.Range(2468, 2218), 200f, UnityEngine.Random.Range(-323, -993)), Quaternion.identity, 0, null);
                                PhotonNetwork.InstantiateSceneObject(PlayerNotReal.name, new Vector3(UnityEngine.Random.Range(2468, 2218), 200f, UnityEngine.Random.Range(-323, -993)), Quaternion.identity, 0, null);
                            }
                            else
                            {
                                PhotonNetwork.InstantiateSceneObject(PlayerNotReal.name, new Vector3(UnityEngine.Random.Range(2468, 2218), 200f, UnityEngine.Random.Range(-323, -993)), Quaternion.identity, 0, null);
                                PhotonNetwork.InstantiateSceneObject(PlayerNotReal.name, new Vector3(UnityEngine.Random.Range(2468, 2218), 200f, UnityEngine.Random.Range(-323, -993)), Quaternion.identity, 0, null);

                            }



                        }
                        else if (countAIPlayer == 1)
                        {

                            // When one bot already exists, a single extra bot is added.
                            PhotonNetwork.InstantiateSceneObject(PlayerNotReal.name, new Vector3(UnityEngine.Random.Range(2468, 2218), 200f, UnityEngine.Random.Range(-323, -993)), Quaternion.identity, 0, null);

                        }

                    }
                    else if (player_count == 3)
                    {
                        if (countAIPlayer == 0)
                        {
                            int randInt = UnityEngine.Random.Range(0, 10);
                            // Three players use the same 2 in 10 odds as the one-player case,
                            // choosing between three bots and two.
                            if (randInt == 2 || randInt == 9)
                            {
                                PhotonNetwork.InstantiateSceneObject(PlayerNotReal.name, new Vector3(UnityEngine.Random.Range(2468, 2218), 200f, UnityEngine.Random.Range(-323, -993)), Quaternion.identity, 0, null);
                                PhotonNetwork.InstantiateSceneObject(PlayerNotReal.name, new Vector3(UnityEngine.Random.Range(2468, 2218), 200f, UnityEngine.Random.Range(-323, -993)), Quaternion.identity, 0, null);
                                PhotonNetwork.InstantiateSceneObject(PlayerNotReal.name, new Vector3(UnityEngine.Random.Range(2468, 2218), 200f, UnityEngine.Random.Range(-323, -993)), Quaternion.identity, 0, null);
                            }
                            else
                            {
                                PhotonNetwork.InstantiateSceneObject(PlayerNotReal.name, new Vector3(UnityEngine.Random.Range(2468, 2218), 200f, UnityEngine.Random.Range(-323, -993)), Quaternion.identity, 0, null);
                                PhotonNetwork.InstantiateSceneObject(PlayerNotReal.name, new Vector3(UnityEngine.Random.Range(2468, 2218), 200f, UnityEngine.Random.Range(-323, -993)), Quaternion.identity, 0, null);

                            }


                        }
                        else if (countAIPlayer == 1)
                        {

                            PhotonNetwork.InstantiateSceneObject(PlayerNotReal.name, new Vector3(UnityEngine.Random.Range(2468, 2218), 200f, UnityEngine.Random.Range(-323, -993)), Quaternion.identity, 0, null);

                        }
                    }
                    else if (player_count == 4)
                    {
                        if (countAIPlayer == 0)
                        {
                            int randInt = UnityEngine.Random.Range(0, 10);
                            if (randInt == 2 || randInt == 9)
                            {
                                PhotonNetwork.InstantiateSceneObject(PlayerNotReal.name, new Vector3(UnityEngine.Random.Range(2468, 2218), 200f, UnityEngine.Random.Range(-323, -993)), Quaternion.identity, 0, null);
                                PhotonNetwork.InstantiateSceneObject(PlayerNotReal.name, new Vector3(UnityEngine.Random.Range(2468, 2218), 200f, UnityEngine.Random.Range(-323, -993)), Quaternion.identity, 0, null);
                                PhotonNetwork.InstantiateSceneObject(PlayerNotReal.name, new Vector3(UnityEngine.Random.Range(2468, 2218), 200f, UnityEngine.Random.Range(-323, -993)), Quaternion.identity, 0, null);
                            }
                            else
                            {
                                PhotonNetwork.InstantiateSceneObject(PlayerNotReal.name, new Vector3(UnityEngine.Random.Range(2468, 2218), 200f, UnityEngine.Random.Range(-323, -993)), Quaternion.identity, 0, null);
                                PhotonNetwork.InstantiateSceneObject(PlayerNotReal.name, new Vector3(UnityEngine.Random.Range(2468, 2218), 200f, UnityEngine.Random.Range(-323, -993)), Quaternion.identity, 0, null);
                            }


                        }
                        else if (countAIPlayer == 1)
                        {

                            // Four players with one existing bot get two more, unlike two or three
                            // players, who get one.
                            PhotonNetwork.InstantiateSceneObject(PlayerNotReal.name, new Vector3(UnityEngine.Random.Range(2468, 2218), 200f, UnityEngine.Random.Range(-323, -993)), Quaternion.identity, 0, null);
                            PhotonNetwork.InstantiateSceneObject(PlayerNotReal.name, new Vector3(UnityEngine.Random.Range(2468, 2218), 200f, UnityEngine.Random.Range(-323, -993)), Quaternion.identity, 0, null);
                           
                        }

                    }
                    else if (player_count == 5)
                    {
                        if (countAIPlayer == 0)
                        {
                            // From five players on, the count is fixed, with no random roll.
                            PhotonNetwork.InstantiateSceneObject(PlayerNotReal.name, new Vector3(UnityEngine.Random.Range(2468, 2218), 200f, UnityEngine.Random.Range(-323, -993)), Quaternion.identity, 0, null);
                            PhotonNetwork.InstantiateSceneObject(PlayerNotReal.name, new Vector3(UnityEngine.Random.Range(2468, 2218), 200f, UnityEngine.Random.Range(-323, -993)), Quaternion.identity, 0, null);
                          
                        }
                        else if (countAIPlayer == 1)
                        {
                            PhotonNetwork.InstantiateSceneObject(PlayerNotReal.name, new Vector3(UnityEngine.Random.Range(2468, 2218), 200f, UnityEngine.Random.Range(-323, -993)), Quaternion.identity, 0, null);
                            PhotonNetwork.InstantiateSceneObject(PlayerNotReal.name, new Vector3(UnityEngine.Random.Range(2468, 2218), 200f, UnityEngine.Random.Range(-323, -993)), Quaternion.identity, 0, null);
                            
                        }

                    }
                    else if (player_count == 6)
                    {
                        if (countAIPlayer == 0)
                        {
                            PhotonNetwork.InstantiateSceneObject(PlayerNotReal.name, new Vector3(UnityEngine.Random.Range(2468, 2218), 200f, UnityEngine.Random.Range(-323, -993)), Quaternion.identity, 0, null);
                            PhotonNetwork.InstantiateSceneObject(PlayerNotReal.name, new Vector3(UnityEngine.Random.Range(2468, 2218), 200f, UnityEngine.Random.Range(-323, -993)), Quaternion.identity, 0, null);
                            PhotonNetwork.InstantiateSceneObject(PlayerNotReal.name, new Vector3(UnityEngine.Random.Range(2468, 2218), 200f, UnityEngine.Random.Range(-323, -993)), Quaternion.identity, 0, null);
                            
                        }
                        else if (countAIPlayer == 1 || countAIPlayer == 2)
                        {
                            // Here one or two existing bots both lead to two more spawns.
                            PhotonNetwork.InstantiateSceneObject(PlayerNotReal.name, new Vector3(UnityEngine.Random.Range(2468, 2218), 200f, UnityEngine.Random.Range(-323, -993)), Quaternion.identity, 0, null);
                            PhotonNetwork.InstantiateSceneObject(PlayerNotReal.name, new Vector3(UnityEngine.Random.Range(2468, 2218), 200f, UnityEngine.Random.Range(-323, -993)), Quaternion.identity, 0, null);
                          
                        }

                    }
                    else if (player_count == 7)
                    {
                        if (countAIPlayer == 0)
                        {
                            PhotonNetwork.InstantiateSceneObject(PlayerNotReal.name, new Vector3(UnityEngine.Random.Range(2468, 2218), 200f, UnityEngine.Random.Range(-323, -993)), Quaternion.identity, 0, null);
                            PhotonNetwork.InstantiateSceneObject(PlayerNotReal.name, new Vector3(UnityEngine.Random.Range(2468, 2218), 200f, UnityEngine.Random.Range(-323, -993)), Quaternion.identity, 0, null);
                            PhotonNetwork.InstantiateSceneObject(PlayerNotReal.name, new Vector3(UnityEngine.Random.Range(2468, 2218), 200f, UnityEngine.Random.Range(-323, -993)), Quaternion.identity, 0, null);
                           
                        }
                        else if (countAIPlayer == 1 || countAIPlayer == 2)
                        {

                            PhotonNetwork.InstantiateSceneObject(PlayerNotReal.name, new Vector3(UnityEngine.Random.Range(2468, 2218), 200f, UnityEngine.Random.Range(-323, -993)), Quaternion.identity, 0, null);
                            PhotonNetwork.InstantiateSceneObject(PlayerNotReal.name, new Vector3(UnityEngine.Random.Range(2468, 2218), 200f, UnityEngine.Random.Range(-323, -993)), Quaternion.identity, 0, null);

                        }

                    }
                    else if (player_count >= 8)
                    {
                        // Eight or more players get the largest batch, four bots, when none exist
                        // yet.
                        if (countAIPlayer == 0)
                        {
                            PhotonNetwork.InstantiateSceneObject(PlayerNotReal.name, new Vector3(UnityEngine.Random.Range(2468, 2218), 200f, UnityEngine.Random.Range(-323, -993)), Quaternion.identity, 0, null);
                            PhotonNetwork.InstantiateSceneObject(PlayerNotReal.name, new Vector3(UnityEngine.Random.Range(2468, 2218), 200f, UnityEngine.Random.Range(-323, -993)), Quaternion.identity, 0, null);
                            PhotonNetwork.InstantiateSceneObject(PlayerNotReal.name, new Vector3(UnityEngine.Random.Range(2468, 2218), 200f, UnityEngine.Random.Range(-323, -993)), Quaternion.identity, 0, null);
                            PhotonNetwork.InstantiateSceneObject(PlayerNotReal.name, new Vector3(UnityEngine.Random.Range(2468, 2218), 200f, UnityEngine.Random.Range(-323, -993)), Quaternion.identity, 0, null);
                          
                        }
                        else if (countAIPlayer == 1 || countAIPlayer == 2)
                        {

                            PhotonNetwork.InstantiateSceneObject(PlayerNotReal.name, new Vector3(UnityEngine.Random.Range(2468, 2218), 200f, UnityEngine.Random.Range(-323, -993)), Quaternion.identity, 0, null);
                            PhotonNetwork.InstantiateSceneObject(PlayerNotReal.name, new Vector3(UnityEngine.Random.Range(2468, 2218), 200f, UnityEngine.Random.Range(-323, -993)), Quaternion.identity, 0, null);

                        }

                    }

                }
            }
        }
        /// <summary>
        /// Wating For Count
        /// </summary>
        private void CheckStartCount()
        {
            // Polled until the room holds at least NumberPlayertoStartGame players and no
            // countdown or match has begun; then the start signal is sent once.
            if ( RealyStartCount == false &&  IsStartGame == false && PhotonNetwork.room.PlayerCount >= NumberPlayertoStartGame)
            {
                Debug.Log("I Send Start Count To Players");
                // AllBuffered sends the RPC to every client, including this one, and keeps it
                // buffered so players who join later also receive it.
                GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().RPC("startcounttt", PhotonTargets.AllBuffered, new object[]
                 {
                          true
                 });
                // Stops the repeating poll so the start signal is not sent again.
                CancelInvoke("CheckStartCount");
            }
            Debug.Log("I Void CheckStartCount I Still Running!");
        }

        private void CounteringTime()
        {

            if (RealyStartCount == true && IsStartGame == false)
            {
                // Counts down one unit per call; with time at 10 and one call per second, the
                // match starts after 10 calls. The text uses rich-text colour tags.
                time--;
                countdown.text = "MATCH STARTS IN <color=#FFFF2AFF>" + Mathf.RoundToInt(time).ToString() +"</color> s";
                // Rounding lets a value such as 0.4 count as zero.
                if (Mathf.RoundToInt(time) <= 0)
                {
                    // Setting this first stops both this countdown and CheckStartCount from acting
                    // again.
                    IsStartGame = true;
                    Debug.Log("Game Will Start Soon!");
                    if (PhotonNetwork.isMasterClient)
                    {
                        // The master hides and closes the room so no new players join once the
                        // match is starting.
                        PhotonNetwork.room.IsVisible = false;
                        PhotonNetwork.room.IsOpen = false;
                        // Sends StartFX after 8 seconds and again after 30, so clients that missed
                        // the first call still get one.
                        Invoke("StartGameAfter5Sec", 8);
                        Invoke("RepatStartGameAfter5Sec", 30);

                    }
                    else
                    {
                        // Non-master clients schedule IfMasterLeave for 40 seconds, which starts
                        // the match itself if GONowToPlane is still false then.
                        Invoke("IfMasterLeave", 40);

                    }
                    countdown.text = "Preparing..";
                    // The timer is reset to 50 after the countdown ends.
                    time = 50;

                    CancelInvoke("CounteringTime");
                }
            }
        }

        /// <summary>
        /// Stops the countdown from outside and sets IsStartGame, which keeps both CheckStartCount
        /// and CounteringTime from acting afterwards.
        /// </summary>
        public void Canceleverything()
        {
            CancelInvoke("CounteringTime");
            countdown.text = "";
            IsStartGame = true;
            time = 50;
        }

        private void GoPlane()
        {
        }

        private void StartGameAfter5Sec()
        {
            // Skipped when Fxstar is not assigned, so no StartFX RPC is sent from this call.
            if (Fxstar != null)
            {
                // Buffered, so clients joining after this call still receive StartFX.
                Fxstar.GetComponent<PhotonView>().RPC("StartFX", PhotonTargets.AllBuffered, new object[]
  {
                          true
  });
                Debug.Log("i start game fot All players without time ^^");
            }
        }

        /// <summary>
        /// Sends the same StartFX RPC as StartGameAfter5Sec; the countdown schedules it later as a
        /// second send.
        /// </summary>
        private void RepatStartGameAfter5Sec()
        {
            if ( Fxstar != null)
            {
                Fxstar.GetComponent<PhotonView>().RPC("StartFX", PhotonTargets.AllBuffered, new object[]
  {
                          true
  });
                Debug.Log("i start game fot All players without time ^^");
            }
        }

        private void IfMasterLeave()
        {
            // Acts only if GONowToPlane is still false when the 40-second timer fires, so clients
            // that have already started do nothing.
            if (GONowToPlane == false)
            {
                // This client hides and closes the room itself, then schedules the two StartFX
                // sends at 2 and 10 seconds.
                PhotonNetwork.room.IsVisible = false;
                PhotonNetwork.room.IsOpen = false;
                Invoke("StartGameAfter5Sec", 2);
                Invoke("RepatStartGameAfter5Sec", 10);
            }
        }
        /// <summary>
        /// RPC that spawns a grenade from the sent position and angles on each client that receives
        /// it. Clients where Bot is true skip it.
        /// </summary>
        [PunRPC]
        private void GrendleStart(float x,float y, float z,float angeltrans,float angelcamera, float TimeExplo)
        {
            if (Bot == false)
            {


                // Instantiate is local, not networked, so each client builds its own copy from the
                // RPC arguments.
                GameObject grenade = Instantiate(GrendleIbject);
                grenade.transform.localPosition = new Vector3(x, y, z);
              
                 // Pitch is the camera angle minus 10 and yaw is the body angle; for example, a
                 // camera angle of 20 and a body angle of 90 give Euler (10, 90, 0).
                 grenade.transform.localRotation = Quaternion.Euler( (angelcamera-10), angeltrans, 0);
                // The throw speed is a fixed 30 along the grenade's forward axis after rotation.
                grenade.GetComponent<Rigidbody>().velocity = grenade.transform.forward * 30;

                // The fuse time comes from the caller, so every client sets the same explosion
                // delay.
                grenade.GetComponent<GrendleScropt>().WhenExplo(TimeExplo);

            }
        }

        /// <summary>
        /// RPC that toggles a door on this client by finding it by name. Door names must be unique,
        /// since GameObject.Find returns the first active match and skips inactive objects.
        /// </summary>
        [PunRPC]
        private void DoorChangee(string doorName)
        {
            GameObject door = GameObject.Find(doorName);
            // A door that is not found is ignored, so a missing or inactive door does not throw.
            if (door != null)
            {
                door.GetComponent<DoorScript>().ChangeDoor();
            }
        }


    }

}
