using UnityEngine;
using UnityEngine.UI;

using Photon;

namespace vec.royale
{
	public partial class PlayerSettingScriptNow : PunBehaviour, IPunObservable
	{
        [PunRPC]
		public void CreateObjectWeapon(float x,float y,float z,float RotaPla,string NameObject,string RandomName)
		{
            if (Bot == false)
            {
                if (NameObject == "M16A4")
                {
                    GameObject obje = Instantiate(SpawnM16A4) as GameObject;
                    obje.transform.localPosition = new Vector3(x, y + 0.3f, z);
                    obje.transform.localRotation = Quaternion.Euler(0f, RotaPla, 90f);
                    obje.name = RandomName;
                    GameObject ob = Instantiate(mm5_56) as GameObject;
                    ob.transform.localPosition = new Vector3(x + 1.0f, y, z - 1.0f);
                    ob.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                    ob.name = RandomName + RandomName + "_1";
                    GameObject ob2 = Instantiate(mm5_56) as GameObject;
                    ob2.transform.localPosition = new Vector3(x - 1.0f, y, z + 1.0f);
                    ob2.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                    ob2.name = RandomName + RandomName + "_2";
                    GameObject ob3 = Instantiate(mm5_56) as GameObject;
                    ob3.transform.localPosition = new Vector3(x + 2.5f, y, z - 2.5f);
                    ob3.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                    ob3.name = RandomName + RandomName + "_3";
                }

                if (NameObject == "AKM")
                {
                    GameObject obje = Instantiate(SpawnAKM) as GameObject;
                    obje.transform.localPosition = new Vector3(x, y + 0.3f, z);
                    obje.transform.localRotation = Quaternion.Euler(0f, RotaPla, 90f);
                    obje.name = RandomName;
                    GameObject ob = Instantiate(mm7_62) as GameObject;
                    ob.transform.localPosition = new Vector3(x + 1.0f, y, z - 1.0f);
                    ob.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                    ob.name = RandomName + RandomName + "_1";
                    GameObject ob2 = Instantiate(mm7_62) as GameObject;
                    ob2.transform.localPosition = new Vector3(x - 1.0f, y, z + 1.0f);
                    ob2.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                    ob2.name = RandomName + RandomName + "_2";
                    GameObject ob3 = Instantiate(mm7_62) as GameObject;
                    ob3.transform.localPosition = new Vector3(x + 2.5f, y, z - 2.5f);
                    ob3.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                    ob3.name = RandomName + RandomName + "_3";
                }

                if (NameObject == "SCAR")
                {
                    GameObject obje = Instantiate(SpawnScar) as GameObject;
                    obje.transform.localPosition = new Vector3(x, y + 0.3f, z);
                    obje.transform.localRotation = Quaternion.Euler(0f, RotaPla, 90f);
                    obje.name = RandomName;
                    GameObject ob = Instantiate(mm5_56) as GameObject;
                    ob.transform.localPosition = new Vector3(x + 1.0f, y, z - 1.0f);
                    ob.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                    ob.name = RandomName + RandomName + "_1";
                    GameObject ob2 = Instantiate(mm5_56) as GameObject;
                    ob2.transform.localPosition = new Vector3(x - 1.0f, y, z + 1.0f);
                    ob2.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                    ob2.name = RandomName + RandomName + "_2";
                    GameObject ob3 = Instantiate(mm5_56) as GameObject;
                    ob3.transform.localPosition = new Vector3(x + 2.5f, y, z - 2.5f);
                    ob3.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                    ob3.name = RandomName + RandomName + "_3";
                }

                if (NameObject == "TOMMY GUN")
                {
                    GameObject obje = Instantiate(SpawnTOONY_GUN) as GameObject;
                    obje.transform.localPosition = new Vector3(x, y + 0.3f, z);
                    obje.transform.localRotation = Quaternion.Euler(0f, RotaPla, 90f);
                    obje.name = RandomName;
                    GameObject ob = Instantiate(acp45) as GameObject;
                    ob.transform.localPosition = new Vector3(x + 1.0f, y, z - 1.0f);
                    ob.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                    ob.name = RandomName + RandomName + "_1";
                    GameObject ob2 = Instantiate(acp45) as GameObject;
                    ob2.transform.localPosition = new Vector3(x - 1.0f, y, z + 1.0f);
                    ob2.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                    ob2.name = RandomName + RandomName + "_2";
                    GameObject ob3 = Instantiate(acp45) as GameObject;
                    ob3.transform.localPosition = new Vector3(x + 2.5f, y, z - 2.5f);
                    ob3.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                    ob3.name = RandomName + RandomName + "_3";
                }

                if (NameObject == "M416")
                {
                    GameObject obje = Instantiate(SpawnM416) as GameObject;
                    obje.transform.localPosition = new Vector3(x, y + 0.3f, z);
                    obje.transform.localRotation = Quaternion.Euler(0f, RotaPla, 90f);
                    obje.name = RandomName;
                    GameObject ob = Instantiate(mm5_56) as GameObject;
                    ob.transform.localPosition = new Vector3(x + 1.0f, y, z - 1.0f);
                    ob.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                    ob.name = RandomName + RandomName + "_1";
                    GameObject ob2 = Instantiate(mm5_56) as GameObject;
                    ob2.transform.localPosition = new Vector3(x - 1.0f, y, z + 1.0f);
                    ob2.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                    ob2.name = RandomName + RandomName + "_2";
                    GameObject ob3 = Instantiate(mm5_56) as GameObject;
                    ob3.transform.localPosition = new Vector3(x + 2.5f, y, z - 2.5f);
                    ob3.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                    ob3.name = RandomName + RandomName + "_3";
                }

                if (NameObject == "UMP9")
                {
                    GameObject obje = Instantiate(SpawnUMP9) as GameObject;
                    obje.transform.localPosition = new Vector3(x, y + 0.3f, z);
                    obje.transform.localRotation = Quaternion.Euler(0f, RotaPla, 90f);
                    obje.name = RandomName;
                    GameObject ob = Instantiate(mm9) as GameObject;
                    ob.transform.localPosition = new Vector3(x + 1.0f, y, z - 1.0f);
                    ob.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                    ob.name = RandomName + RandomName + "_1";
                    GameObject ob2 = Instantiate(mm9) as GameObject;
                    ob2.transform.localPosition = new Vector3(x - 1.0f, y, z + 1.0f);
                    ob2.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                    ob2.name = RandomName + RandomName + "_2";
                    GameObject ob3 = Instantiate(mm9) as GameObject;
                    ob3.transform.localPosition = new Vector3(x + 2.5f, y, z - 2.5f);
                    ob3.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                    ob3.name = RandomName + RandomName + "_3";
                }

                if (NameObject == "MICRO UZI")
                {
                    GameObject obje = Instantiate(SpawnMICRO_UZI) as GameObject;
                    obje.transform.localPosition = new Vector3(x, y + 0.3f, z);
                    obje.transform.localRotation = Quaternion.Euler(0f, RotaPla, 90f);
                    obje.name = RandomName;
                    GameObject ob = Instantiate(mm9) as GameObject;
                    ob.transform.localPosition = new Vector3(x + 1.0f, y, z - 1.0f);
                    ob.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                    ob.name = RandomName + RandomName + "_1";
                    GameObject ob2 = Instantiate(mm9) as GameObject;
                    ob2.transform.localPosition = new Vector3(x - 1.0f, y, z + 1.0f);
                    ob2.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                    ob2.name = RandomName + RandomName + "_2";
                    GameObject ob3 = Instantiate(mm9) as GameObject;
                    ob3.transform.localPosition = new Vector3(x + 2.5f, y, z - 2.5f);
                    ob3.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                    ob3.name = RandomName + RandomName + "_3";
                }
            }
        }


        [PunRPC]
        public void CreateObjectWeaponTwo(float x, float y, float z, float RotaPla, string NameObject, string RandomName)
        {
            if (Bot == false)
            {
                if (NameObject == "P92")
                {
                    GameObject obje = Instantiate(SpawnP92) as GameObject;
                    obje.transform.localPosition = new Vector3(x, y + 0.3f, z);
                    obje.transform.localRotation = Quaternion.Euler(0f, RotaPla, 90f);
                    obje.name = RandomName;
                    GameObject ob = Instantiate(mm9) as GameObject;
                    ob.transform.localPosition = new Vector3(x + 1.0f, y, z - 1.0f);
                    ob.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                    ob.name = RandomName + RandomName + "_1";
                    GameObject ob2 = Instantiate(mm9) as GameObject;
                    ob2.transform.localPosition = new Vector3(x - 1.0f, y, z + 1.0f);
                    ob2.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                    ob2.name = RandomName + RandomName + "_2";
                    GameObject ob3 = Instantiate(mm9) as GameObject;
                    ob3.transform.localPosition = new Vector3(x + 2.5f, y, z - 2.5f);
                    ob3.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                    ob3.name = RandomName + RandomName + "_3";
                }

                if (NameObject == "UMP5")
                {
                    GameObject obje = Instantiate(SpawnUMP5) as GameObject;
                    obje.transform.localPosition = new Vector3(x, y + 0.3f, z);
                    obje.transform.localRotation = Quaternion.Euler(0f, RotaPla, 90f);
                    obje.name = RandomName;
                    GameObject ob = Instantiate(mm9) as GameObject;
                    ob.transform.localPosition = new Vector3(x + 1.0f, y, z - 1.0f);
                    ob.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                    ob.name = RandomName + RandomName + "_1";
                    GameObject ob2 = Instantiate(mm9) as GameObject;
                    ob2.transform.localPosition = new Vector3(x - 1.0f, y, z + 1.0f);
                    ob2.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                    ob2.name = RandomName + RandomName + "_2";
                    GameObject ob3 = Instantiate(mm9) as GameObject;
                    ob3.transform.localPosition = new Vector3(x + 2.5f, y, z - 2.5f);
                    ob3.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                    ob3.name = RandomName + RandomName + "_3";
                }

                if (NameObject == "AWP")
                {
                    GameObject obje = Instantiate(SpawnAWP) as GameObject;
                    obje.transform.localPosition = new Vector3(x, y + 0.3f, z);
                    obje.transform.localRotation = Quaternion.Euler(0f, RotaPla, 90f);
                    obje.name = RandomName;
                    GameObject ob = Instantiate(mm7_62) as GameObject;
                    ob.transform.localPosition = new Vector3(x + 1.0f, y, z - 1.0f);
                    ob.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                    ob.name = RandomName + RandomName + "_1";
                    GameObject ob2 = Instantiate(mm7_62) as GameObject;
                    ob2.transform.localPosition = new Vector3(x - 1.0f, y, z + 1.0f);
                    ob2.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                    ob2.name = RandomName + RandomName + "_2";
                    GameObject ob3 = Instantiate(mm7_62) as GameObject;
                    ob3.transform.localPosition = new Vector3(x + 2.5f, y, z - 2.5f);
                    ob3.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                    ob3.name = RandomName + RandomName + "_3";
                }

                if (NameObject == "M24")
                {
                    GameObject obje = Instantiate(SpawnM24) as GameObject;
                    obje.transform.localPosition = new Vector3(x, y + 0.3f, z);
                    obje.transform.localRotation = Quaternion.Euler(0f, RotaPla, 90f);
                    obje.name = RandomName;
                    GameObject ob = Instantiate(mm7_62) as GameObject;
                    ob.transform.localPosition = new Vector3(x + 1.0f, y, z - 1.0f);
                    ob.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                    ob.name = RandomName + RandomName + "_1";
                    GameObject ob2 = Instantiate(mm7_62) as GameObject;
                    ob2.transform.localPosition = new Vector3(x - 1.0f, y, z + 1.0f);
                    ob2.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                    ob2.name = RandomName + RandomName + "_2";
                    GameObject ob3 = Instantiate(mm7_62) as GameObject;
                    ob3.transform.localPosition = new Vector3(x + 2.5f, y, z - 2.5f);
                    ob3.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                    ob3.name = RandomName + RandomName + "_3";
                }

                if (NameObject == "MINIGUN")
                {
                    GameObject obje = Instantiate(SpawnMINIGUN) as GameObject;
                    obje.transform.localPosition = new Vector3(x, y + 0.3f, z);
                    obje.transform.localRotation = Quaternion.Euler(0f, RotaPla, 90f);
                    obje.name = RandomName;
                    GameObject ob = Instantiate(mm7_62) as GameObject;
                    ob.transform.localPosition = new Vector3(x + 1.0f, y, z - 1.0f);
                    ob.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                    ob.name = RandomName + RandomName + "_1";
                    GameObject ob2 = Instantiate(mm7_62) as GameObject;
                    ob2.transform.localPosition = new Vector3(x - 1.0f, y, z + 1.0f);
                    ob2.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                    ob2.name = RandomName + RandomName + "_2";
                    GameObject ob3 = Instantiate(mm7_62) as GameObject;
                    ob3.transform.localPosition = new Vector3(x + 2.5f, y, z - 2.5f);
                    ob3.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                    ob3.name = RandomName + RandomName + "_3";
                }

                if (NameObject == "S1897")
                {
                    GameObject obje = Instantiate(SpawnS1897) as GameObject;
                    obje.transform.localPosition = new Vector3(x, y + 0.3f, z);
                    obje.transform.localRotation = Quaternion.Euler(0f, RotaPla, 90f);
                    obje.name = RandomName;
                    GameObject ob = Instantiate(mm12gauge) as GameObject;
                    ob.transform.localPosition = new Vector3(x + 1.0f, y, z - 1.0f);
                    ob.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                    ob.name = RandomName + RandomName + "_1";
                    GameObject ob2 = Instantiate(mm12gauge) as GameObject;
                    ob2.transform.localPosition = new Vector3(x - 1.0f, y, z + 1.0f);
                    ob2.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                    ob2.name = RandomName + RandomName + "_2";
                    GameObject ob3 = Instantiate(mm12gauge) as GameObject;
                    ob3.transform.localPosition = new Vector3(x + 2.5f, y, z - 2.5f);
                    ob3.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                    ob3.name = RandomName + RandomName + "_3";
                }

                if (NameObject == "S686")
                {
                    GameObject obje = Instantiate(SpawnS686) as GameObject;
                    obje.transform.localPosition = new Vector3(x, y + 0.3f, z);
                    obje.transform.localRotation = Quaternion.Euler(0f, RotaPla, 90f);
                    obje.name = RandomName;
                    GameObject ob = Instantiate(mm12gauge) as GameObject;
                    ob.transform.localPosition = new Vector3(x + 1.0f, y, z - 1.0f);
                    ob.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                    ob.name = RandomName + RandomName + "_1";
                    GameObject ob2 = Instantiate(mm12gauge) as GameObject;
                    ob2.transform.localPosition = new Vector3(x - 1.0f, y, z + 1.0f);
                    ob2.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                    ob2.name = RandomName + RandomName + "_2";
                    GameObject ob3 = Instantiate(mm12gauge) as GameObject;
                    ob3.transform.localPosition = new Vector3(x + 2.5f, y, z - 2.5f);
                    ob3.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                    ob3.name = RandomName + RandomName + "_3";
                }

                if (NameObject == "S12K")
                {
                    GameObject obje = Instantiate(SpawnS12K) as GameObject;
                    obje.transform.localPosition = new Vector3(x, y + 0.3f, z);
                    obje.transform.localRotation = Quaternion.Euler(0f, RotaPla, 90f);
                    obje.name = RandomName;
                    GameObject ob = Instantiate(mm12gauge) as GameObject;
                    ob.transform.localPosition = new Vector3(x + 1.0f, y, z - 1.0f);
                    ob.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                    ob.name = RandomName + RandomName + "_1";
                    GameObject ob2 = Instantiate(mm12gauge) as GameObject;
                    ob2.transform.localPosition = new Vector3(x - 1.0f, y, z + 1.0f);
                    ob2.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                    ob2.name = RandomName + RandomName + "_2";
                    GameObject ob3 = Instantiate(mm12gauge) as GameObject;
                    ob3.transform.localPosition = new Vector3(x + 2.5f, y, z - 2.5f);
                    ob3.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                    ob3.name = RandomName + RandomName + "_3";
                }
            }
        }

        [PunRPC]
        public void CreateObjectWeaponOrOthers2(float x, float y, float z, float RotaPla, string NameObject, string RandomName)
        {
            if (Bot == false)
            {
                if (NameObject == "Scopee3")
                {
                    GameObject obje = Instantiate(Scope3) as GameObject;
                    obje.transform.localPosition = new Vector3(x, y, z);
                    obje.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                    obje.name = RandomName;
                }
                if (NameObject == "Scopee6")
                {
                    GameObject obje = Instantiate(Scope6) as GameObject;
                    obje.transform.localPosition = new Vector3(x, y, z);
                    obje.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                    obje.name = RandomName;
                }

                if (NameObject == "Bag1")
                {
                    GameObject obje = Instantiate(Bag1) as GameObject;
                    obje.transform.localPosition = new Vector3(x, y - 0.2f, z);
                    obje.transform.localRotation = Quaternion.Euler(90f, RotaPla, 0f);
                    obje.name = RandomName;
                }
                if (NameObject == "Bag2")
                {
                    GameObject obje = Instantiate(Bag2) as GameObject;
                    obje.transform.localPosition = new Vector3(x, y - 0.2f, z);
                    obje.transform.localRotation = Quaternion.Euler(90f, RotaPla, 0f);
                    obje.name = RandomName;
                }
                if (NameObject == "Bag3")
                {
                    GameObject obje = Instantiate(Bag3) as GameObject;
                    obje.transform.localPosition = new Vector3(x, y - 0.2f, z);
                    obje.transform.localRotation = Quaternion.Euler(90f, RotaPla, 0f);
                    obje.name = RandomName;
                }


                if (NameObject == "Helmet1")
                {
                    GameObject obje = Instantiate(Helmet1) as GameObject;
                    obje.transform.localPosition = new Vector3(x, y, z);
                    obje.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                    obje.name = RandomName;
                }
                if (NameObject == "Helmet2")
                {
                    GameObject obje = Instantiate(Helmet2) as GameObject;
                    obje.transform.localPosition = new Vector3(x, y, z);
                    obje.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                    obje.name = RandomName;
                }
                if (NameObject == "Helmet3")
                {
                    GameObject obje = Instantiate(Helmet3) as GameObject;
                    obje.transform.localPosition = new Vector3(x, y, z);
                    obje.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                    obje.name = RandomName;
                }


                if (NameObject == "Wood")
                {
                    GameObject obje = Instantiate(Wood) as GameObject;
                    obje.transform.localPosition = new Vector3(x, y, z);
                    obje.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                    obje.name = RandomName;
                }

                if (NameObject == "Medic")
                {
                    GameObject obje = Instantiate(Medice) as GameObject;
                    obje.transform.localPosition = new Vector3(x, y, z);
                    obje.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                    obje.name = RandomName;
                }
            }
        }

        [PunRPC]
        void TakeDamagee(float damageo, float dir)
        {
            if (Bot == false)
            {
                this.Health -= damageo;

                if (this.Health >= 0.05f)
                {
                    if (photonView.isMine)
                    {
                        sourcehurt.Play();
                        isStartBloodFadeIn = true;
                        if (bloodParticleSystem != null)
                        {
                            bloodParticleSystem.Play();
                        }
                        animator.SetBool("TakeHit", true);
                    }

                    if (RtArrawFire != null)
                    {
                        RtArrawFire.rotation = Quaternion.Euler(0, 0, dir);
                        ArrawFire.SetActive(true);
                    }

                    Invoke("DisArra", 1.25f);
                }
            }
            else
            {
                if (PhotonNetwork.isMasterClient)
                {
                    this.Health -= damageo;
                    animator.SetBool("TakeHit", true);
                    Debug.Log("i am Ai And I Taked Damage :(");
                }
            }
        }

        [PunRPC]
        void NameKiller(string name)
        {
            if (photonView.isMine)
            {
                countdown.fontSize = 65;
                string strOriginal = name;
                string rtlFixedLine = ArabicFixerTool.FixLine(strOriginal);
                countdown.text = "ELIMINATED BY <color=#FF5656FF>" + rtlFixedLine + " </color>";
                Invoke("StopElimeUp", 10f);
            }
        }

        //نظام اللعب باليدين
        [PunRPC]
        void SwitchWeaponHand(string NamePlayer, int NumberWeaponActive)
        {
            GameObject fidWeap = GameObject.Find(NamePlayer);

            if (fidWeap != null)
            {
                fidWeap.GetComponent<ChangeWeaponHand>().ActiveWeaponHand(NumberWeaponActive);
            }
        }

        //نظام ازالة او اضافة الاسلحه في حقيبه اللاعب
        [PunRPC]
        void ActiveWeaponBag(string NamePlayer, int NumberWeaponActive)
        {
            if (Bot == false)
            {
                GameObject fidWeap = GameObject.Find(NamePlayer);

                if (fidWeap != null)
                {
                    fidWeap.GetComponent<ChangeWeaponHand>().ActiveWeaponBag(NumberWeaponActive);
                }
            }
        }

        //outfit 1, knocked down 2, final death 3, zip line on 4, zip line off 5, revived 6
        [PunRPC]
        void ChangeClothees(string NamePlayer, int NumberCloth, int WhatMode)
        {
            GameObject fidPlayer = GameObject.Find(NamePlayer);

            if (fidPlayer != null)
            {
                ChangeClothesAndOther clothes = fidPlayer.GetComponent<ChangeClothesAndOther>();

                if (WhatMode == 1)
                {
                    clothes.ChangeClothespls(NumberCloth);
                }
                else if (WhatMode == 2)
                {
                    clothes.ChickenPls();
                }
                else if (WhatMode == 3)
                {
                    clothes.HideChicNow();
                }
                else if (WhatMode == 4)
                {
                    clothes.HandleZipLine();
                }
                else if (WhatMode == 5)
                {
                    clothes.HideZipLine();
                }
                else if (WhatMode == 6)
                {
                    clothes.ReturnHuman();
                }
            }
        }

        //start and stop healing the knocked teammate
        [PunRPC]
        void HelpFriend(string NameFriend)
        {
            GameObject fidFriend = GameObject.Find(NameFriend);

            if (fidFriend != null)
            {
                fidFriend.GetComponent<ChangeClothesAndOther>().StartHealingMe();
            }
        }

        [PunRPC]
        void StopHelpFriend(string NameFriend)
        {
            GameObject fidFriend = GameObject.Find(NameFriend);

            if (fidFriend != null)
            {
                fidFriend.GetComponent<ChangeClothesAndOther>().StoptHealingMe();
            }
        }

        //بناء الحواجز الخشبية
        [PunRPC]
        void CreateObject(float x, float y, float z, float RotaPla, string NameObject, string RandomName)
        {
            GameObject Prop = null;
            if (NameObject == "PropUp")
            {
                Prop = PropUP;
            }
            if (NameObject == "PropSquare")
            {
                Prop = PropSquare;
            }
            if (NameObject == "PropForward")
            {
                Prop = PropForward;
            }
            if (Prop != null)
            {
                GameObject obje = Instantiate(Prop) as GameObject;
                obje.transform.localPosition = new Vector3(x, y, z);
                obje.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                obje.name = RandomName;
            }
        }

        //تدمير الحواجز والأشجار عند باقي اللاعبين
        [PunRPC]
        void DestoryProp(string NameProp, string WhatProp)
        {
            GameObject fidProp = GameObject.Find(NameProp);

            if (fidProp != null)
            {
                if (WhatProp == "Forward" && fidProp.GetComponent<DamProp>() != null)
                {
                    fidProp.GetComponent<DamProp>().DestoryThis();
                }
                if (WhatProp == "Up" && fidProp.GetComponent<DamMasPropTw>() != null)
                {
                    fidProp.GetComponent<DamMasPropTw>().Destoryyy();
                }
                if (WhatProp == "Tree" && fidProp.GetComponent<DamageTree>() != null)
                {
                    fidProp.GetComponent<DamageTree>().DestoryThis();
                }
                if (WhatProp == "Wall" && fidProp.GetComponent<MasterWallScript>() != null)
                {
                    fidProp.GetComponent<MasterWallScript>().Destoryyy();
                }
            }
        }

        //فريق اللاعب عند كل اللاعبين
        [PunRPC]
        void MyTAG(string NamePlayer, string TagPlayer)
        {
            GameObject fidPlayer = GameObject.Find(NamePlayer);

            if (fidPlayer != null)
            {
                fidPlayer.GetComponent<ChangeClothesAndOther>().SetTag(TagPlayer);
            }
        }

        //اخفاء السلاح من حقيبه اللاعب عند اخذه باليد او رميه
        [PunRPC]
        void InActiveWeaponBag(string NamePlayer, int NumberWeaponActive)
        {
            if (Bot == false)
            {
                GameObject fidWeap = GameObject.Find(NamePlayer);

                if (fidWeap != null)
                {
                    fidWeap.GetComponent<ChangeWeaponHand>().InActiveWeaponBag(NumberWeaponActive);
                }
            }
        }

        //الحقيبه والخوذه على اللاعب
        [PunRPC]
        void ActiveBags(string NamePlayer, int NumberBag)
        {
            GameObject fidPlayer = GameObject.Find(NamePlayer);

            if (fidPlayer != null)
            {
                GameObject[] Bags = fidPlayer.GetComponent<PlayerSettingScriptNow>().BagModels;
                for (int i = 0; i < Bags.Length; i++)
                {
                    Bags[i].SetActive(i == NumberBag);
                }
            }
        }

        [PunRPC]
        void ActiveHelmets(string NamePlayer, int NumberHelmet)
        {
            GameObject fidPlayer = GameObject.Find(NamePlayer);

            if (fidPlayer != null)
            {
                GameObject[] Helmets = fidPlayer.GetComponent<PlayerSettingScriptNow>().HelmetModels;
                for (int i = 0; i < Helmets.Length; i++)
                {
                    Helmets[i].SetActive(i == NumberHelmet);
                }
            }
        }

        //ازالة الغرض الذي اخذه اللاعب عند باقي اللاعبين
        [PunRPC]
        void Destoryobject(string FallName, string WhatObject)
        {
            GameObject fidObject = GameObject.Find(FallName);

            if (fidObject != null)
            {
                Destroy(fidObject);
            }
        }

        //نار السلاح وصوته عند اللاعب
        [PunRPC]
        void FireStart(string NamePlayer)
        {
            GameObject fidPlayer = GameObject.Find(NamePlayer);

            if (fidPlayer != null)
            {
                fidPlayer.GetComponent<PlayerSettingScriptNow>().ShowFireFX(1.1f);
            }
        }

        [PunRPC]
        void OneFire(string NamePlayer)
        {
            GameObject fidPlayer = GameObject.Find(NamePlayer);

            if (fidPlayer != null)
            {
                fidPlayer.GetComponent<PlayerSettingScriptNow>().ShowFireFX(0.1f);
            }
        }

        [PunRPC]
        void FireEnd(string NamePlayer)
        {
            GameObject fidPlayer = GameObject.Find(NamePlayer);

            if (fidPlayer != null)
            {
                fidPlayer.GetComponent<PlayerSettingScriptNow>().CancelInvoke("StopFireFX");
                fidPlayer.GetComponent<PlayerSettingScriptNow>().StopFireFX();
            }
        }

        void ShowFireFX(float TimeFire)
        {
            FireFxBoolActive = true;
            FireFX.SetActive(true);
            AudioSource FireSound = FireFX.GetComponent<AudioSource>();
            if (FireSound != null && GetComponent<SoundFiresLinker>().IwantdontlistenmyFires == false)
            {
                FireSound.Play();
            }
            CancelInvoke("StopFireFX");
            Invoke("StopFireFX", TimeFire);
        }

        void StopFireFX()
        {
            FireFxBoolActive = false;
            FireFX.SetActive(false);
            AudioSource FireSound = FireFX.GetComponent<AudioSource>();
            if (FireSound != null)
            {
                FireSound.Stop();
            }
        }

        //بدء العد التنازلي للمباراة عند كل اللاعبين
        [PunRPC]
        void startcounttt(bool IsStart)
        {
            if (LocalPlayerInstance != null)
            {
                LocalPlayerInstance.GetComponent<PlayerSettingScriptNow>().RealyStartCount = IsStart;
            }
        }

        [PunRPC]
        void ActiveGlider(string NamePlayer, int IsActive)
        {
            GameObject fidPlayer = GameObject.Find(NamePlayer);

            if (fidPlayer != null)
            {
                fidPlayer.GetComponent<PlayerSettingScriptNow>().Glider.SetActive(IsActive == 1);
            }
        }

        [PunRPC]
        void HideWind(string NamePlayer)
        {
            GameObject fidPlayer = GameObject.Find(NamePlayer);

            if (fidPlayer != null)
            {
                fidPlayer.GetComponent<PlayerSettingScriptNow>().Wind.SetActive(false);
            }
        }
    }

}
