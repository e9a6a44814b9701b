using System;
using UnityEngine;
using UnityEngine.UI;

namespace vec.royale
{
    public partial class PlayerSettingScriptNow : Photon.PunBehaviour, IPunObservable
    {
        private void RecordWinEvery1Sec()
        {
            if (CounterRecorderLose == 1)
            {
                int roundsLosess = PlayerPrefs.GetInt("PlayerWins", 0);
                roundsLosess++;
                PlayerPrefs.SetInt("PlayerWins", roundsLosess);
                Debug.Log("1");
                CounterRecorderLose++;
            }
            if (CounterRecorderLose == 2)
            {
                int roundLossess = PlayerPrefs.GetInt("MatchCounts", 2);
                roundLossess++;
                PlayerPrefs.SetInt("MatchCounts", roundLossess);
                Debug.Log("2");
                CounterRecorderLose++;
            }
            if (CounterRecorderLose == 3)
            {
                int CoinsEarn = PlayerPrefs.GetInt("PlayerCoins", 100);
                CoinsEarn = CoinsEarn + AllScoreLose;
                PlayerPrefs.SetInt("PlayerCoins", CoinsEarn);
                Debug.Log("3");
                CounterRecorderLose++;
            }
            if (CounterRecorderLose == 4)
            {

                int CoinPlayer = PlayerPrefs.GetInt("PointsPlayer", 0);
                CoinPlayer = CoinPlayer + AllPointLose;

                PlayerPrefs.SetInt("PointsPlayer", CoinPlayer);
                Debug.Log("4");
                CounterRecorderLose++;
            }
            if(CounterRecorderLose == 5)
            {
                int KillersPlayer = PlayerPrefs.GetInt("PlayerKills", 0);
                KillersPlayer = KillersPlayer + numberKiller;
                PlayerPrefs.SetInt("PlayerKills", KillersPlayer);
                Debug.Log("5");
                CounterRecorderLose++;
            }
            if (CounterRecorderLose == 6)
            {
                StartCoroutine(SendNewRecord());
                Debug.Log("Finish Record");
                CancelInvoke("RecordWinEvery1Sec");
            }
               
            Debug.Log("I Still Record Win");
        }

        private void RecordLoseEvery1Sec()
        {
            if(CounterRecorderLose == 1)
            {
                int roundLoses = PlayerPrefs.GetInt("PlayerLosses", 0);
                roundLoses++;
                PlayerPrefs.SetInt("PlayerLosses", roundLoses);
                Debug.Log("1");
                CounterRecorderLose++;
            }
            if (CounterRecorderLose == 2)
            {
                int roundLossess = PlayerPrefs.GetInt("MatchCounts", 2);
                roundLossess++;
                PlayerPrefs.SetInt("MatchCounts", roundLossess);
                Debug.Log("2");
                CounterRecorderLose++;

            }
            if (CounterRecorderLose == 3)
            {
                int KillersPlayer = PlayerPrefs.GetInt("PlayerKills", 0);
                KillersPlayer = KillersPlayer + numberKiller;
                Debug.Log("3");

                PlayerPrefs.SetInt("PlayerKills", KillersPlayer);
                CounterRecorderLose++;
            }
            if (CounterRecorderLose == 4)
            {
                int CoinsEarn = PlayerPrefs.GetInt("PlayerCoins", 100);
                CoinsEarn = CoinsEarn + AllScoreLose;
                Debug.Log("4");

                PlayerPrefs.SetInt("PlayerCoins", CoinsEarn);
                CounterRecorderLose++;
            }
            if (CounterRecorderLose == 5)
            {
                int PlayerPointss = PlayerPrefs.GetInt("PointsPlayer", 0);
                PlayerPointss = PlayerPointss + AllPointLose;
                Debug.Log("5");

                PlayerPrefs.SetInt("PointsPlayer", PlayerPointss);
                CounterRecorderLose++;
            }
            if(CounterRecorderLose == 6)
            {
                StartCoroutine(SendNewRecord());
                Debug.Log("Finish Record");
                CancelInvoke("RecordLoseEvery1Sec");
            }
            
            Debug.Log("I Still Record Lose");
        }
        private void StartCreateBots()
        {

            if (PhotonNetwork.isMasterClient && !IsGameEnd)
            {
                int player_count = PunTeams.PlayersPerTeam[PunTeams.Team.red].Count + PunTeams.PlayersPerTeam[PunTeams.Team.blue].Count;



                GameObject[] NumberOfAllFakePlayer;
                NumberOfAllFakePlayer = GameObject.FindGameObjectsWithTag("BotAI");

                if(NumberOfAllFakePlayer != null)
                {
                    countAIPlayer = NumberOfAllFakePlayer.Length;
                }
                else
                {
                    countAIPlayer = 0;
                }

                playersalivecount = PunTeams.PlayersPerTeam[PunTeams.Team.red].Count + PunTeams.PlayersPerTeam[PunTeams.Team.blue].Count + FaIntPlay + AIPlaInt;

                if (playersalivecount > 3)
                {
                    if (player_count == 1)
                    {
                        if (countAIPlayer == 0)
                        {
                            int randInt = UnityEngine.Random.Range(0, 10);
                            if (randInt == 2 || randInt == 9)
                            {
                                PhotonNetwork.InstantiateSceneObject(PlayerNotReal.name, new Vector3((float)UnityEngine.Random.Range(2468, 2218), 200f, (float)UnityEngine.Random.Range(-323, -993)), Quaternion.identity, 0, null);
                                PhotonNetwork.InstantiateSceneObject(PlayerNotReal.name, new Vector3((float)UnityEngine.Random.Range(2468, 2218), 200f, (float)UnityEngine.Random.Range(-323, -993)), Quaternion.identity, 0, null);
                            }
                            else
                            {
                                PhotonNetwork.InstantiateSceneObject(PlayerNotReal.name, new Vector3((float)UnityEngine.Random.Range(2468, 2218), 200f, (float)UnityEngine.Random.Range(-323, -993)), Quaternion.identity, 0, null);

                            }


                        }
                    }
                    else if (player_count == 2)
                    {
                        if (countAIPlayer == 0)
                        {
                            int randInt = UnityEngine.Random.Range(0, 10);
                            if (randInt == 9)
                            {
                                PhotonNetwork.InstantiateSceneObject(PlayerNotReal.name, new Vector3((float)UnityEngine.Random.Range(2468, 2218), 200f, (float)UnityEngine.Random.Range(-323, -993)), Quaternion.identity, 0, null);
                                PhotonNetwork.InstantiateSceneObject(PlayerNotReal.name, new Vector3((float)UnityEngine.Random.Range(2468, 2218), 200f, (float)UnityEngine.Random.Range(-323, -993)), Quaternion.identity, 0, null);
                                PhotonNetwork.InstantiateSceneObject(PlayerNotReal.name, new Vector3((float)UnityEngine.Random.Range(2468, 2218), 200f, (float)UnityEngine.Random.Range(-323, -993)), Quaternion.identity, 0, null);
                            }
                            else
                            {
                                PhotonNetwork.InstantiateSceneObject(PlayerNotReal.name, new Vector3((float)UnityEngine.Random.Range(2468, 2218), 200f, (float)UnityEngine.Random.Range(-323, -993)), Quaternion.identity, 0, null);
                                PhotonNetwork.InstantiateSceneObject(PlayerNotReal.name, new Vector3((float)UnityEngine.Random.Range(2468, 2218), 200f, (float)UnityEngine.Random.Range(-323, -993)), Quaternion.identity, 0, null);

                            }



                        }
                        else if (countAIPlayer == 1)
                        {

                            PhotonNetwork.InstantiateSceneObject(PlayerNotReal.name, new Vector3((float)UnityEngine.Random.Range(2468, 2218), 200f, (float)UnityEngine.Random.Range(-323, -993)), Quaternion.identity, 0, null);

                        }

                    }
                    else if (player_count == 3)
                    {
                        if (countAIPlayer == 0)
                        {
                            int randInt = UnityEngine.Random.Range(0, 10);
                            if (randInt == 2 || randInt == 9)
                            {
                                PhotonNetwork.InstantiateSceneObject(PlayerNotReal.name, new Vector3((float)UnityEngine.Random.Range(2468, 2218), 200f, (float)UnityEngine.Random.Range(-323, -993)), Quaternion.identity, 0, null);
                                PhotonNetwork.InstantiateSceneObject(PlayerNotReal.name, new Vector3((float)UnityEngine.Random.Range(2468, 2218), 200f, (float)UnityEngine.Random.Range(-323, -993)), Quaternion.identity, 0, null);
                                PhotonNetwork.InstantiateSceneObject(PlayerNotReal.name, new Vector3((float)UnityEngine.Random.Range(2468, 2218), 200f, (float)UnityEngine.Random.Range(-323, -993)), Quaternion.identity, 0, null);
                            }
                            else
                            {
                                PhotonNetwork.InstantiateSceneObject(PlayerNotReal.name, new Vector3((float)UnityEngine.Random.Range(2468, 2218), 200f, (float)UnityEngine.Random.Range(-323, -993)), Quaternion.identity, 0, null);
                                PhotonNetwork.InstantiateSceneObject(PlayerNotReal.name, new Vector3((float)UnityEngine.Random.Range(2468, 2218), 200f, (float)UnityEngine.Random.Range(-323, -993)), Quaternion.identity, 0, null);

                            }


                        }
                        else if (countAIPlayer == 1)
                        {

                            PhotonNetwork.InstantiateSceneObject(PlayerNotReal.name, new Vector3((float)UnityEngine.Random.Range(2468, 2218), 200f, (float)UnityEngine.Random.Range(-323, -993)), Quaternion.identity, 0, null);

                        }
                    }
                    else if (player_count == 4)
                    {
                        if (countAIPlayer == 0)
                        {
                            int randInt = UnityEngine.Random.Range(0, 10);
                            if (randInt == 2 || randInt == 9)
                            {
                                PhotonNetwork.InstantiateSceneObject(PlayerNotReal.name, new Vector3((float)UnityEngine.Random.Range(2468, 2218), 200f, (float)UnityEngine.Random.Range(-323, -993)), Quaternion.identity, 0, null);
                                PhotonNetwork.InstantiateSceneObject(PlayerNotReal.name, new Vector3((float)UnityEngine.Random.Range(2468, 2218), 200f, (float)UnityEngine.Random.Range(-323, -993)), Quaternion.identity, 0, null);
                                PhotonNetwork.InstantiateSceneObject(PlayerNotReal.name, new Vector3((float)UnityEngine.Random.Range(2468, 2218), 200f, (float)UnityEngine.Random.Range(-323, -993)), Quaternion.identity, 0, null);
                            }
                            else
                            {
                                PhotonNetwork.InstantiateSceneObject(PlayerNotReal.name, new Vector3((float)UnityEngine.Random.Range(2468, 2218), 200f, (float)UnityEngine.Random.Range(-323, -993)), Quaternion.identity, 0, null);
                                PhotonNetwork.InstantiateSceneObject(PlayerNotReal.name, new Vector3((float)UnityEngine.Random.Range(2468, 2218), 200f, (float)UnityEngine.Random.Range(-323, -993)), Quaternion.identity, 0, null);
                            }


                        }
                        else if (countAIPlayer == 1)
                        {

                            PhotonNetwork.InstantiateSceneObject(PlayerNotReal.name, new Vector3((float)UnityEngine.Random.Range(2468, 2218), 200f, (float)UnityEngine.Random.Range(-323, -993)), Quaternion.identity, 0, null);
                            PhotonNetwork.InstantiateSceneObject(PlayerNotReal.name, new Vector3((float)UnityEngine.Random.Range(2468, 2218), 200f, (float)UnityEngine.Random.Range(-323, -993)), Quaternion.identity, 0, null);
                           
                        }

                    }
                    else if (player_count == 5)
                    {
                        if (countAIPlayer == 0)
                        {
                            PhotonNetwork.InstantiateSceneObject(PlayerNotReal.name, new Vector3((float)UnityEngine.Random.Range(2468, 2218), 200f, (float)UnityEngine.Random.Range(-323, -993)), Quaternion.identity, 0, null);
                            PhotonNetwork.InstantiateSceneObject(PlayerNotReal.name, new Vector3((float)UnityEngine.Random.Range(2468, 2218), 200f, (float)UnityEngine.Random.Range(-323, -993)), Quaternion.identity, 0, null);
                          
                        }
                        else if (countAIPlayer == 1)
                        {
                            PhotonNetwork.InstantiateSceneObject(PlayerNotReal.name, new Vector3((float)UnityEngine.Random.Range(2468, 2218), 200f, (float)UnityEngine.Random.Range(-323, -993)), Quaternion.identity, 0, null);
                            PhotonNetwork.InstantiateSceneObject(PlayerNotReal.name, new Vector3((float)UnityEngine.Random.Range(2468, 2218), 200f, (float)UnityEngine.Random.Range(-323, -993)), Quaternion.identity, 0, null);
                            
                        }

                    }
                    else if (player_count == 6)
                    {
                        if (countAIPlayer == 0)
                        {
                            PhotonNetwork.InstantiateSceneObject(PlayerNotReal.name, new Vector3((float)UnityEngine.Random.Range(2468, 2218), 200f, (float)UnityEngine.Random.Range(-323, -993)), Quaternion.identity, 0, null);
                            PhotonNetwork.InstantiateSceneObject(PlayerNotReal.name, new Vector3((float)UnityEngine.Random.Range(2468, 2218), 200f, (float)UnityEngine.Random.Range(-323, -993)), Quaternion.identity, 0, null);
                            PhotonNetwork.InstantiateSceneObject(PlayerNotReal.name, new Vector3((float)UnityEngine.Random.Range(2468, 2218), 200f, (float)UnityEngine.Random.Range(-323, -993)), Quaternion.identity, 0, null);
                            
                        }
                        else if (countAIPlayer == 1 || countAIPlayer == 2)
                        {
                            PhotonNetwork.InstantiateSceneObject(PlayerNotReal.name, new Vector3((float)UnityEngine.Random.Range(2468, 2218), 200f, (float)UnityEngine.Random.Range(-323, -993)), Quaternion.identity, 0, null);
                            PhotonNetwork.InstantiateSceneObject(PlayerNotReal.name, new Vector3((float)UnityEngine.Random.Range(2468, 2218), 200f, (float)UnityEngine.Random.Range(-323, -993)), Quaternion.identity, 0, null);
                          
                        }

                    }
                    else if (player_count == 7)
                    {
                        if (countAIPlayer == 0)
                        {
                            PhotonNetwork.InstantiateSceneObject(PlayerNotReal.name, new Vector3((float)UnityEngine.Random.Range(2468, 2218), 200f, (float)UnityEngine.Random.Range(-323, -993)), Quaternion.identity, 0, null);
                            PhotonNetwork.InstantiateSceneObject(PlayerNotReal.name, new Vector3((float)UnityEngine.Random.Range(2468, 2218), 200f, (float)UnityEngine.Random.Range(-323, -993)), Quaternion.identity, 0, null);
                            PhotonNetwork.InstantiateSceneObject(PlayerNotReal.name, new Vector3((float)UnityEngine.Random.Range(2468, 2218), 200f, (float)UnityEngine.Random.Range(-323, -993)), Quaternion.identity, 0, null);
                           
                        }
                        else if (countAIPlayer == 1 || countAIPlayer == 2)
                        {

                            PhotonNetwork.InstantiateSceneObject(PlayerNotReal.name, new Vector3((float)UnityEngine.Random.Range(2468, 2218), 200f, (float)UnityEngine.Random.Range(-323, -993)), Quaternion.identity, 0, null);
                            PhotonNetwork.InstantiateSceneObject(PlayerNotReal.name, new Vector3((float)UnityEngine.Random.Range(2468, 2218), 200f, (float)UnityEngine.Random.Range(-323, -993)), Quaternion.identity, 0, null);

                        }

                    }
                    else if (player_count >= 8)
                    {
                        if (countAIPlayer == 0)
                        {
                            PhotonNetwork.InstantiateSceneObject(PlayerNotReal.name, new Vector3((float)UnityEngine.Random.Range(2468, 2218), 200f, (float)UnityEngine.Random.Range(-323, -993)), Quaternion.identity, 0, null);
                            PhotonNetwork.InstantiateSceneObject(PlayerNotReal.name, new Vector3((float)UnityEngine.Random.Range(2468, 2218), 200f, (float)UnityEngine.Random.Range(-323, -993)), Quaternion.identity, 0, null);
                            PhotonNetwork.InstantiateSceneObject(PlayerNotReal.name, new Vector3((float)UnityEngine.Random.Range(2468, 2218), 200f, (float)UnityEngine.Random.Range(-323, -993)), Quaternion.identity, 0, null);
                            PhotonNetwork.InstantiateSceneObject(PlayerNotReal.name, new Vector3((float)UnityEngine.Random.Range(2468, 2218), 200f, (float)UnityEngine.Random.Range(-323, -993)), Quaternion.identity, 0, null);
                          
                        }
                        else if (countAIPlayer == 1 || countAIPlayer == 2)
                        {

                            PhotonNetwork.InstantiateSceneObject(PlayerNotReal.name, new Vector3((float)UnityEngine.Random.Range(2468, 2218), 200f, (float)UnityEngine.Random.Range(-323, -993)), Quaternion.identity, 0, null);
                            PhotonNetwork.InstantiateSceneObject(PlayerNotReal.name, new Vector3((float)UnityEngine.Random.Range(2468, 2218), 200f, (float)UnityEngine.Random.Range(-323, -993)), Quaternion.identity, 0, null);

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
            if ( RealyStartCount == false &&  IsStartGame == false && PhotonNetwork.room.PlayerCount >= NumberPlayertoStartGame)
            {
                Debug.Log("I Send Start Count To Players");
                GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().RPC("startcounttt", PhotonTargets.AllBuffered, new object[]
                 {
                          (bool) true
                 });
                CancelInvoke("CheckStartCount");
            }
            Debug.Log("I Void CheckStartCount I Still Running!");
        }

        private void CounteringTime()
        {

            if (RealyStartCount == true && IsStartGame == false)
            {
                time--;
                countdown.text = "MATCH STARTS IN <color=#FFFF2AFF>" + Mathf.RoundToInt(time).ToString() +"</color> s";
                if (Mathf.RoundToInt(time) <= 0)
                {
                    IsStartGame = true;
                    Debug.Log("Game Will Start Soon!");
                    if (PhotonNetwork.isMasterClient)
                    {
                        PhotonNetwork.room.IsVisible = false;
                        PhotonNetwork.room.IsOpen = false;
                        Invoke("StartGameAfter5Sec", 8);
                        Invoke("RepatStartGameAfter5Sec", 30);

                    }
                    else
                    {
                        Invoke("IfMasterLeave", 40);

                    }
                    countdown.text = "Preparing..";
                    time = 50;

                    CancelInvoke("CounteringTime");
                }
            }
        }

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
            if (Fxstar != null)
            {
                Fxstar.GetComponent<PhotonView>().RPC("StartFX", PhotonTargets.AllBuffered, new object[]
  {
                          (bool) true
  });
                Debug.Log("i start game fot All players without time ^^");
            }
        }

        private void RepatStartGameAfter5Sec()
        {
            if ( Fxstar != null)
            {
                Fxstar.GetComponent<PhotonView>().RPC("StartFX", PhotonTargets.AllBuffered, new object[]
  {
                          (bool) true
  });
                Debug.Log("i start game fot All players without time ^^");
            }
        }

        private void IfMasterLeave()
        {
            if (GONowToPlane == false)
            {
                PhotonNetwork.room.IsVisible = false;
                PhotonNetwork.room.IsOpen = false;
                Invoke("StartGameAfter5Sec", 2);
                Invoke("RepatStartGameAfter5Sec", 10);
            }
        }
        [PunRPC]
        private void GrendleStart(float x,float y, float z,float angeltrans,float angelcamera, float TimeExplo)
        {
            if (Bot == false)
            {


                GameObject GrendleObjectH = (GameObject)GameObject.Instantiate(GrendleIbject);
                GrendleObjectH.transform.localPosition = new Vector3(x, y, z);
              
                 GrendleObjectH.transform.localRotation = Quaternion.Euler( (angelcamera-10), angeltrans, 0);
                GrendleObjectH.GetComponent<Rigidbody>().velocity = GrendleObjectH.transform.forward * 30;

                GrendleObjectH.GetComponent<GrendleScropt>().WhenExplo(TimeExplo);

            }
        }

        [PunRPC]
        private void DoorChangee(string name)
        {
            GameObject DoorObject = GameObject.Find(name);
            if (DoorObject != null)
            {
                DoorObject.GetComponent<DoorScript>().ChangeDoor();
            }
        }


    }

}
