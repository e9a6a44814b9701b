using Photon;
using System;
using UnityEngine;
using UnityEngine.UI;

namespace vec.royale
{
    public partial class PlayerSettingScriptNow : PunBehaviour, IPunObservable
    {
        [PunRPC]
        private void BoxWeaponAndAmmo(float x, float y, float z, float RotaPla, string NameObject, string RandomName, string namebox, bool IsweapoBox, int howmuch)
        {
            if (namebox != "none")
            {
                GameObject gameObject = GameObject.Find(namebox);
                if (gameObject != null)
                {
                    gameObject.GetComponent<LightItem>().OpenBox();
                }
            }
            if (NameObject == "M16A4")
            {
                GameObject gameObject2 = (GameObject)UnityEngine.Object.Instantiate(this.SpawnM16A4);
                gameObject2.transform.localPosition = new Vector3(x, y + 1.6f, z);
                gameObject2.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                gameObject2.name = RandomName;
                GameObject gameObject3 = (GameObject)UnityEngine.Object.Instantiate(this.mm5_56);
                gameObject3.transform.localPosition = new Vector3(x + 1f, y + 1.6f, z - 1f);
                gameObject3.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                gameObject3.name = RandomName + RandomName + "_1";
            }
            if (NameObject == "AKM")
            {
                GameObject gameObject4 = (GameObject)UnityEngine.Object.Instantiate(this.SpawnAKM);
                gameObject4.transform.localPosition = new Vector3(x, y + 1.6f, z);
                gameObject4.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                gameObject4.name = RandomName;
                GameObject gameObject5 = (GameObject)UnityEngine.Object.Instantiate(this.mm7_62);
                gameObject5.transform.localPosition = new Vector3(x + 1f, y + 1.6f, z - 1f);
                gameObject5.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                gameObject5.name = RandomName + RandomName + "_1";
            }
            if (NameObject == "SCAR")
            {
                GameObject gameObject6 = (GameObject)UnityEngine.Object.Instantiate(this.SpawnScar);
                gameObject6.transform.localPosition = new Vector3(x, y + 1.6f, z);
                gameObject6.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                gameObject6.name = RandomName;
                GameObject gameObject7 = (GameObject)UnityEngine.Object.Instantiate(this.mm5_56);
                gameObject7.transform.localPosition = new Vector3(x + 1f, y + 1.6f, z - 1f);
                gameObject7.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                gameObject7.name = RandomName + RandomName + "_1";
            }
            if (NameObject == "TOMMY GUN")
            {
                GameObject gameObject8 = (GameObject)UnityEngine.Object.Instantiate(this.SpawnTOONY_GUN);
                gameObject8.transform.localPosition = new Vector3(x, y + 1.6f, z);
                gameObject8.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                gameObject8.name = RandomName;
                GameObject gameObject9 = (GameObject)UnityEngine.Object.Instantiate(this.acp45);
                gameObject9.transform.localPosition = new Vector3(x + 1f, y + 1.6f, z - 1f);
                gameObject9.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                gameObject9.name = RandomName + RandomName + "_1";
            }
            if (NameObject == "M416")
            {
                GameObject gameObject10 = (GameObject)UnityEngine.Object.Instantiate(this.SpawnM416);
                gameObject10.transform.localPosition = new Vector3(x, y + 1.6f, z);
                gameObject10.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                gameObject10.name = RandomName;
                GameObject gameObject11 = (GameObject)UnityEngine.Object.Instantiate(this.mm5_56);
                gameObject11.transform.localPosition = new Vector3(x + 1f, y + 1.6f, z - 1f);
                gameObject11.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                gameObject11.name = RandomName + RandomName + "_1";
            }
            if (NameObject == "UMP9")
            {
                GameObject gameObject12 = (GameObject)UnityEngine.Object.Instantiate(this.SpawnUMP9);
                gameObject12.transform.localPosition = new Vector3(x, y + 1.6f, z);
                gameObject12.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                gameObject12.name = RandomName;
                GameObject gameObject13 = (GameObject)UnityEngine.Object.Instantiate(this.mm9);
                gameObject13.transform.localPosition = new Vector3(x + 1f, y + 1.6f, z - 1f);
                gameObject13.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                gameObject13.name = RandomName + RandomName + "_1";
            }
            if (NameObject == "MICRO UZI")
            {
                GameObject gameObject14 = (GameObject)UnityEngine.Object.Instantiate(this.SpawnMICRO_UZI);
                gameObject14.transform.localPosition = new Vector3(x, y + 1.6f, z);
                gameObject14.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                gameObject14.name = RandomName;
                GameObject gameObject15 = (GameObject)UnityEngine.Object.Instantiate(this.mm9);
                gameObject15.transform.localPosition = new Vector3(x + 1f, y + 1.6f, z - 1f);
                gameObject15.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                gameObject15.name = RandomName + RandomName + "_1";
            }
            if (NameObject == "P92")
            {
                GameObject gameObject16 = (GameObject)UnityEngine.Object.Instantiate(this.SpawnP92);
                gameObject16.transform.localPosition = new Vector3(x, y + 1.6f, z);
                gameObject16.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                gameObject16.name = RandomName;
                GameObject gameObject17 = (GameObject)UnityEngine.Object.Instantiate(this.mm9);
                gameObject17.transform.localPosition = new Vector3(x + 1f, y + 1.6f, z - 1f);
                gameObject17.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                gameObject17.name = RandomName + RandomName + "_1";
            }
            if (NameObject == "UMP5")
            {
                GameObject gameObject18 = (GameObject)UnityEngine.Object.Instantiate(this.SpawnUMP5);
                gameObject18.transform.localPosition = new Vector3(x, y + 1.6f, z);
                gameObject18.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                gameObject18.name = RandomName;
                GameObject gameObject19 = (GameObject)UnityEngine.Object.Instantiate(this.mm9);
                gameObject19.transform.localPosition = new Vector3(x + 1f, y + 1.6f, z - 1f);
                gameObject19.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                gameObject19.name = RandomName + RandomName + "_1";
            }
            if (NameObject == "AWP")
            {
                GameObject gameObject20 = (GameObject)UnityEngine.Object.Instantiate(this.SpawnAWP);
                gameObject20.transform.localPosition = new Vector3(x, y + 1.6f, z);
                gameObject20.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                gameObject20.name = RandomName;
                GameObject gameObject21 = (GameObject)UnityEngine.Object.Instantiate(this.mm7_62);
                gameObject21.transform.localPosition = new Vector3(x + 1f, y + 1.6f, z - 1f);
                gameObject21.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                gameObject21.name = RandomName + RandomName + "_1";
            }
            if (NameObject == "M24")
            {
                GameObject gameObject22 = (GameObject)UnityEngine.Object.Instantiate(this.SpawnM24);
                gameObject22.transform.localPosition = new Vector3(x, y + 1.6f, z);
                gameObject22.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                gameObject22.name = RandomName;
                GameObject gameObject23 = (GameObject)UnityEngine.Object.Instantiate(this.mm7_62);
                gameObject23.transform.localPosition = new Vector3(x + 1f, y + 1.6f, z - 1f);
                gameObject23.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                gameObject23.name = RandomName + RandomName + "_1";
            }
            if (NameObject == "MINIGUN")
            {
                GameObject gameObject24 = (GameObject)UnityEngine.Object.Instantiate(this.SpawnMINIGUN);
                gameObject24.transform.localPosition = new Vector3(x, y + 1.6f, z);
                gameObject24.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                gameObject24.name = RandomName;
                GameObject gameObject25 = (GameObject)UnityEngine.Object.Instantiate(this.mm7_62);
                gameObject25.transform.localPosition = new Vector3(x + 1f, y + 1.6f, z - 1f);
                gameObject25.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                gameObject25.name = RandomName + RandomName + "_1";
            }
            if (NameObject == "S1897")
            {
                GameObject gameObject26 = (GameObject)UnityEngine.Object.Instantiate(this.SpawnS1897);
                gameObject26.transform.localPosition = new Vector3(x, y + 1.6f, z);
                gameObject26.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                gameObject26.name = RandomName;
                GameObject gameObject27 = (GameObject)UnityEngine.Object.Instantiate(this.mm12gauge);
                gameObject27.transform.localPosition = new Vector3(x + 1f, y + 1.6f, z - 1f);
                gameObject27.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                gameObject27.name = RandomName + RandomName + "_1";
            }
            if (NameObject == "S686")
            {
                GameObject gameObject28 = (GameObject)UnityEngine.Object.Instantiate(this.SpawnS686);
                gameObject28.transform.localPosition = new Vector3(x, y + 1.6f, z);
                gameObject28.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                gameObject28.name = RandomName;
                GameObject gameObject29 = (GameObject)UnityEngine.Object.Instantiate(this.mm12gauge);
                gameObject29.transform.localPosition = new Vector3(x + 1f, y + 1.6f, z - 1f);
                gameObject29.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                gameObject29.name = RandomName + RandomName + "_1";
            }
            if (NameObject == "S12K")
            {
                GameObject gameObject30 = (GameObject)UnityEngine.Object.Instantiate(this.SpawnS12K);
                gameObject30.transform.localPosition = new Vector3(x, y + 1.6f, z);
                gameObject30.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                gameObject30.name = RandomName;
                GameObject gameObject31 = (GameObject)UnityEngine.Object.Instantiate(this.mm12gauge);
                gameObject31.transform.localPosition = new Vector3(x + 1f, y + 1.6f, z - 1f);
                gameObject31.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                gameObject31.name = RandomName + RandomName + "_1";
            }
            if (NameObject == "RPG")
            {
                GameObject gameObject32 = (GameObject)UnityEngine.Object.Instantiate(this.SpawnRPG);
                gameObject32.transform.localPosition = new Vector3(x, y + 1.6f, z);
                gameObject32.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                gameObject32.name = RandomName;
                GameObject gameObject33 = (GameObject)UnityEngine.Object.Instantiate(this.SpawnRPG_Bullet);
                gameObject33.transform.localPosition = new Vector3(x + 1f, y + 2.2f, z - 1f);
                gameObject33.transform.localRotation = Quaternion.Euler(-90f, RotaPla, 90f);
                gameObject33.name = RandomName + RandomName + "_1";
            }
            if (NameObject == "GRENDLE")
            {
                GameObject gameObject34 = (GameObject)UnityEngine.Object.Instantiate(this.SpawnGrendle);
                gameObject34.transform.localPosition = new Vector3(x, y + 1.6f, z);
                gameObject34.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                gameObject34.name = RandomName;
            }
            if (NameObject == "Bag1")
            {
                GameObject gameObject35 = (GameObject)UnityEngine.Object.Instantiate(this.Bag1);
                gameObject35.transform.localPosition = new Vector3(x, y + 1.6f, z);
                gameObject35.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                gameObject35.name = RandomName;
            }
            if (NameObject == "Bag2")
            {
                GameObject gameObject36 = (GameObject)UnityEngine.Object.Instantiate(this.Bag2);
                gameObject36.transform.localPosition = new Vector3(x, y + 1.9f, z);
                gameObject36.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                gameObject36.name = RandomName;
            }
            if (NameObject == "Bag3")
            {
                GameObject gameObject37 = (GameObject)UnityEngine.Object.Instantiate(this.Bag3);
                gameObject37.transform.localPosition = new Vector3(x, y + 1.6f, z);
                gameObject37.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                gameObject37.name = RandomName;
            }
            if (NameObject == "Helmet1")
            {
                GameObject gameObject38 = (GameObject)UnityEngine.Object.Instantiate(this.Helmet1);
                gameObject38.transform.localPosition = new Vector3(x, y + 1.6f, z);
                gameObject38.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                gameObject38.name = RandomName;
            }
            if (NameObject == "Helmet2")
            {
                GameObject gameObject39 = (GameObject)UnityEngine.Object.Instantiate(this.Helmet2);
                gameObject39.transform.localPosition = new Vector3(x, y + 1.6f, z);
                gameObject39.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                gameObject39.name = RandomName;
            }
            if (NameObject == "Helmet3")
            {
                GameObject gameObject40 = (GameObject)UnityEngine.Object.Instantiate(this.Helmet3);
                gameObject40.transform.localPosition = new Vector3(x, y + 1.6f, z);
                gameObject40.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                gameObject40.name = RandomName;
            }
            if (NameObject == "Scopee3")
            {
                GameObject gameObject41 = (GameObject)UnityEngine.Object.Instantiate(this.Scope3);
                gameObject41.transform.localPosition = new Vector3(x, y + 1.6f, z);
                gameObject41.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                gameObject41.name = RandomName;
            }
            if (NameObject == "Scopee6")
            {
                GameObject gameObject42 = (GameObject)UnityEngine.Object.Instantiate(this.Scope6);
                gameObject42.transform.localPosition = new Vector3(x, y + 1.6f, z);
                gameObject42.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                gameObject42.name = RandomName;
            }
            if (NameObject == "Medic")
            {
                GameObject gameObject43 = (GameObject)UnityEngine.Object.Instantiate(this.Medice);
                gameObject43.transform.localPosition = new Vector3(x, y + 1.6f, z);
                gameObject43.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                gameObject43.name = RandomName;
            }
            if (NameObject == "12GAUGE")
            {
                GameObject gameObject44 = (GameObject)UnityEngine.Object.Instantiate(this.mm12gauge);
                gameObject44.transform.localPosition = new Vector3(x + 1f, y + 1.6f, z - 1f);
                gameObject44.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                gameObject44.name = RandomName + RandomName + "_1";
            }
            if (NameObject == "MM7")
            {
                GameObject gameObject45 = (GameObject)UnityEngine.Object.Instantiate(this.mm7_62);
                gameObject45.transform.localPosition = new Vector3(x + 1f, y + 1.6f, z - 1f);
                gameObject45.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                gameObject45.name = RandomName + RandomName + "_1";
            }
            if (NameObject == "MM9")
            {
                GameObject gameObject46 = (GameObject)UnityEngine.Object.Instantiate(this.mm9);
                gameObject46.transform.localPosition = new Vector3(x + 1f, y + 1.6f, z - 1f);
                gameObject46.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                gameObject46.name = RandomName + RandomName + "_1";
            }
            if (NameObject == "MM5")
            {
                GameObject gameObject47 = (GameObject)UnityEngine.Object.Instantiate(this.mm5_56);
                gameObject47.transform.localPosition = new Vector3(x + 1f, y + 1.6f, z - 1f);
                gameObject47.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                gameObject47.name = RandomName + RandomName + "_1";
            }
            if (NameObject == "ACP45")
            {
                GameObject gameObject48 = (GameObject)UnityEngine.Object.Instantiate(this.acp45);
                gameObject48.transform.localPosition = new Vector3(x + 1f, y + 1.6f, z - 1f);
                gameObject48.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                gameObject48.name = RandomName + RandomName + "_1";
            }
            if (NameObject == "RPGbullet")
            {
                GameObject gameObject49 = (GameObject)UnityEngine.Object.Instantiate(this.SpawnRPG_Bullet);
                gameObject49.transform.localPosition = new Vector3(x + 1f, y + 2.2f, z - 1f);
                gameObject49.transform.localRotation = Quaternion.Euler(-90f, RotaPla, 90f);
                gameObject49.name = RandomName + RandomName + "_995";
            }
        }

        [PunRPC]
        public void OneKilledOne(string killer, string deaded)
        {
            if (!this.Bot)
            {
                if (this.checkifdead)
                {
                    this.informationForPlayer.text = killer + "<color=#FF2626FF> Killed </color>" + deaded;
                    this.checkifdead = false;
                    Debug.Log(killer + " Killed " + deaded);
                }
                else
                {
                    this.checkifdead = false;
                    this.informationForPlayer.text = killer + "<color=#FF2626FF> Killed </color>" + deaded;
                    this.countforOneKillOne += 4f;
                    Debug.Log(killer + " Killed " + deaded);
                }
            }
        }
    }
}
