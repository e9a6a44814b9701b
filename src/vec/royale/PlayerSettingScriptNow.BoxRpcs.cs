/*
 * Handles two Photon RPCs on the player class: one opens a loot box and spawns the chosen item,
 * the other shows a kill message. BoxWeaponAndAmmo first opens the box found by name. It then
 * compares itemName against a chain of exact string matches. Each match instantiates a prefab held
 * in a field, places it above the given point, turns it around Y by RotaPla and names it from
 * RandomName. Guns also get a matching ammo pickup, and ammo-only keys spawn just that pickup.
 * OneKilledOne writes the killer and victim into informationForPlayer, using the checkifdead flag
 * and the countforOneKillOne counter, which other parts of the class share.
 */
using Photon;
using System;
using UnityEngine;
using UnityEngine.UI;

namespace vec.royale
{
    public partial class PlayerSettingScriptNow : PunBehaviour, IPunObservable
    {
        /// <summary>
        /// The arguments carry everything needed to rebuild the spawn, so each client that receives
        /// the RPC creates objects at the same spot under the same names.
        /// </summary>
        [PunRPC]
        private void BoxWeaponAndAmmo(float x, float y, float z, float RotaPla, string itemName, string RandomName, string namebox, bool IsweapoBox, int howmuch)
        {
            // The literal "none" means no box is involved. Otherwise GameObject.Find looks for an
            // active object with exactly that name. If none is found, opening is skipped but the
            // item below is still spawned. A found box is expected to carry a LightItem component.
            if (namebox != "none")
            {
                // GameObject.Find searches the whole scene each call, so the box name must be
                // unique for the right box to be opened.
                GameObject box = GameObject.Find(namebox);
                if (box != null)
                {
                    box.GetComponent<LightItem>().OpenBox();
                }
            }
            // These are separate if statements rather than else-if, and string == is
            // case-sensitive. A name that matches no key spawns nothing, although the box above is
            // still opened. For example, itemName "M16A4" with x=10, y=0, z=5 and RotaPla=90 puts
            // the rifle at (10, 1.6, 5) turned 90° about Y, and its ammo at (11, 1.6, 4).
            if (itemName == "M16A4")
            {
                GameObject weapon = Instantiate(SpawnM16A4);
                // Instantiate is called without a parent, so these localPosition and localRotation
                // values act as world position and rotation. The 1.6 lift is added to the y that
                // was passed in.
                weapon.transform.localPosition = new Vector3(x, y + 1.6f, z);
                weapon.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                // Pickups are identified by GameObject name, so RandomName must be the same on
                // every client for the spawned objects to match up.
                weapon.name = RandomName;
                GameObject ammo = Instantiate(mm5_56);
                // The ammo is shifted by +1 on x and -1 on z so it does not sit inside the weapon.
                // The shift is along world axes and does not turn with RotaPla.
                ammo.transform.localPosition = new Vector3(x + 1f, y + 1.6f, z - 1f);
                ammo.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                // The ammo name repeats RandomName and adds a suffix. For example, RandomName
                // "ab12" gives "ab12ab12_1", which keeps it distinct from the weapon named "ab12".
                ammo.name = RandomName + RandomName + "_1";
            }
            // AKM is paired with the mm7_62 ammo prefab rather than mm5_56.
            if (itemName == "AKM")
            {
                GameObject weapon = Instantiate(SpawnAKM);
                weapon.transform.localPosition = new Vector3(x, y + 1.6f, z);
                weapon.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                weapon.name = RandomName;
                GameObject ammo = Instantiate(mm7_62);
                ammo.transform.localPosition = new Vector3(x + 1f, y + 1.6f, z - 1f);
                ammo.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                ammo.name = RandomName + RandomName + "_1";
            }
            // SCAR uses the same mm5_56 ammo prefab as M16A4 and M416.
            if (itemName == "SCAR")
            {
                GameObject weapon = Instantiate(SpawnScar);
                weapon.transform.localPosition = new Vector3(x, y + 1.6f, z);
                weapon.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                weapon.name = RandomName;
                GameObject ammo = Instantiate(mm5_56);
                ammo.transform.localPosition = new Vector3(x + 1f, y + 1.6f, z - 1f);
                ammo.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                ammo.name = RandomName + RandomName + "_1";
            }
            // The key includes a space and must match "TOMMY GUN" exactly. It spawns the
            // SpawnTOONY_GUN prefab with acp45 ammo.
            if (itemName == "TOMMY GUN")
            {
                GameObject weapon = Instantiate(SpawnTOONY_GUN);
                weapon.transform.localPosition = new Vector3(x, y + 1.6f, z);
                weapon.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                weapon.name = RandomName;
                GameObject ammo = Instantiate(acp45);
                ammo.transform.localPosition = new Vector3(x + 1f, y + 1.6f, z - 1f);
                ammo.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                ammo.name = RandomName + RandomName + "_1";
            }
            // M416 follows the same layout as the other rifles, with mm5_56 ammo.
            if (itemName == "M416")
            {
                GameObject weapon = Instantiate(SpawnM416);
                weapon.transform.localPosition = new Vector3(x, y + 1.6f, z);
                weapon.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                weapon.name = RandomName;
                GameObject ammo = Instantiate(mm5_56);
                ammo.transform.localPosition = new Vector3(x + 1f, y + 1.6f, z - 1f);
                ammo.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                ammo.name = RandomName + RandomName + "_1";
            }
            // UMP9, MICRO UZI, P92 and UMP5 all pair with the mm9 ammo prefab.
            if (itemName == "UMP9")
            {
                GameObject weapon = Instantiate(SpawnUMP9);
                weapon.transform.localPosition = new Vector3(x, y + 1.6f, z);
                weapon.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                weapon.name = RandomName;
                GameObject ammo = Instantiate(mm9);
                ammo.transform.localPosition = new Vector3(x + 1f, y + 1.6f, z - 1f);
                ammo.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                ammo.name = RandomName + RandomName + "_1";
            }
            // "MICRO UZI" is another key containing a space, so the sender must use it exactly.
            if (itemName == "MICRO UZI")
            {
                GameObject weapon = Instantiate(SpawnMICRO_UZI);
                weapon.transform.localPosition = new Vector3(x, y + 1.6f, z);
                weapon.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                weapon.name = RandomName;
                GameObject ammo = Instantiate(mm9);
                ammo.transform.localPosition = new Vector3(x + 1f, y + 1.6f, z - 1f);
                ammo.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                ammo.name = RandomName + RandomName + "_1";
            }
            if (itemName == "P92")
            {
                GameObject weapon = Instantiate(SpawnP92);
                weapon.transform.localPosition = new Vector3(x, y + 1.6f, z);
                weapon.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                weapon.name = RandomName;
                GameObject ammo = Instantiate(mm9);
                ammo.transform.localPosition = new Vector3(x + 1f, y + 1.6f, z - 1f);
                ammo.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                ammo.name = RandomName + RandomName + "_1";
            }
            // UMP5 is a separate key from UMP9 with its own prefab, SpawnUMP5, but shares mm9
            // ammo.
            if (itemName == "UMP5")
            {
                GameObject weapon = Instantiate(SpawnUMP5);
                weapon.transform.localPosition = new Vector3(x, y + 1.6f, z);
                weapon.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                weapon.name = RandomName;
                GameObject ammo = Instantiate(mm9);
                ammo.transform.localPosition = new Vector3(x + 1f, y + 1.6f, z - 1f);
                ammo.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                ammo.name = RandomName + RandomName + "_1";
            }
            // AWP, M24 and MINIGUN all pair with mm7_62, the same ammo prefab as AKM.
            if (itemName == "AWP")
            {
                GameObject weapon = Instantiate(SpawnAWP);
                weapon.transform.localPosition = new Vector3(x, y + 1.6f, z);
                weapon.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                weapon.name = RandomName;
                GameObject ammo = Instantiate(mm7_62);
                ammo.transform.localPosition = new Vector3(x + 1f, y + 1.6f, z - 1f);
                ammo.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                ammo.name = RandomName + RandomName + "_1";
            }
            if (itemName == "M24")
            {
                GameObject weapon = Instantiate(SpawnM24);
                weapon.transform.localPosition = new Vector3(x, y + 1.6f, z);
                weapon.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                weapon.name = RandomName;
                GameObject ammo = Instantiate(mm7_62);
                ammo.transform.localPosition = new Vector3(x + 1f, y + 1.6f, z - 1f);
                ammo.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                ammo.name = RandomName + RandomName + "_1";
            }
            if (itemName == "MINIGUN")
            {
                GameObject weapon = Instantiate(SpawnMINIGUN);
                weapon.transform.localPosition = new Vector3(x, y + 1.6f, z);
                weapon.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                weapon.name = RandomName;
                GameObject ammo = Instantiate(mm7_62);
                ammo.transform.localPosition = new Vector3(x + 1f, y + 1.6f, z - 1f);
                ammo.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                ammo.name = RandomName + RandomName + "_1";
            }
            // S1897, S686 and S12K all pair with the mm12gauge ammo prefab.
            if (itemName == "S1897")
            {
                GameObject weapon = Instantiate(SpawnS1897);
                weapon.transform.localPosition = new Vector3(x, y + 1.6f, z);
                weapon.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                weapon.name = RandomName;
                GameObject ammo = Instantiate(mm12gauge);
                ammo.transform.localPosition = new Vector3(x + 1f, y + 1.6f, z - 1f);
                ammo.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                ammo.name = RandomName + RandomName + "_1";
            }
            if (itemName == "S686")
            {
                GameObject weapon = Instantiate(SpawnS686);
                weapon.transform.localPosition = new Vector3(x, y + 1.6f, z);
                weapon.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                weapon.name = RandomName;
                GameObject ammo = Instantiate(mm12gauge);
                ammo.transform.localPosition = new Vector3(x + 1f, y + 1.6f, z - 1f);
                ammo.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                ammo.name = RandomName + RandomName + "_1";
            }
            if (itemName == "S12K")
            {
                GameObject weapon = Instantiate(SpawnS12K);
                weapon.transform.localPosition = new Vector3(x, y + 1.6f, z);
                weapon.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                weapon.name = RandomName;
                GameObject ammo = Instantiate(mm12gauge);
                ammo.transform.localPosition = new Vector3(x + 1f, y + 1.6f, z - 1f);
                ammo.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                ammo.name = RandomName + RandomName + "_1";
            }
            // The RPG uses its own rocket prefab as ammo.
            if (itemName == "RPG")
            {
                GameObject weapon = Instantiate(SpawnRPG);
                weapon.transform.localPosition = new Vector3(x, y + 1.6f, z);
                weapon.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                weapon.name = RandomName;
                GameObject ammo = Instantiate(SpawnRPG_Bullet);
                // The rocket sits higher than other ammo, at y+2.2 instead of y+1.6, while keeping
                // the same x/z shift.
                ammo.transform.localPosition = new Vector3(x + 1f, y + 2.2f, z - 1f);
                // It is rotated by -90 on X and 90 on Z around the RotaPla yaw, unlike the flat
                // yaw-only rotation used for other pickups.
                ammo.transform.localRotation = Quaternion.Euler(-90f, RotaPla, 90f);
                ammo.name = RandomName + RandomName + "_1";
            }
            // From here, grenade and gear keys spawn a single object with no companion ammo, named
            // plain RandomName.
            if (itemName == "GRENDLE")
            {
                GameObject grenade = Instantiate(SpawnGrendle);
                grenade.transform.localPosition = new Vector3(x, y + 1.6f, z);
                grenade.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                grenade.name = RandomName;
            }
            if (itemName == "Bag1")
            {
                GameObject item = Instantiate(Bag1);
                item.transform.localPosition = new Vector3(x, y + 1.6f, z);
                item.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                item.name = RandomName;
            }
            // Bag2 is lifted 1.9 rather than 1.6, the only gear item with a different height.
            if (itemName == "Bag2")
            {
                GameObject item = Instantiate(Bag2);
                item.transform.localPosition = new Vector3(x, y + 1.9f, z);
                item.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                item.name = RandomName;
            }
            if (itemName == "Bag3")
            {
                GameObject item = Instantiate(Bag3);
                item.transform.localPosition = new Vector3(x, y + 1.6f, z);
                item.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                item.name = RandomName;
            }
            if (itemName == "Helmet1")
            {
                GameObject item = Instantiate(Helmet1);
                item.transform.localPosition = new Vector3(x, y + 1.6f, z);
                item.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                item.name = RandomName;
            }
            if (itemName == "Helmet2")
            {
                GameObject item = Instantiate(Helmet2);
                item.transform.localPosition = new Vector3(x, y + 1.6f, z);
                item.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                item.name = RandomName;
            }
            if (itemName == "Helmet3")
            {
                GameObject item = Instantiate(Helmet3);
                item.transform.localPosition = new Vector3(x, y + 1.6f, z);
                item.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                item.name = RandomName;
            }
            // The keys "Scopee3" and "Scopee6" do not match the field names Scope3 and Scope6, and
            // "Medic" below spawns the Medice prefab. Callers must send the key strings exactly as
            // written here.
            if (itemName == "Scopee3")
            {
                GameObject item = Instantiate(Scope3);
                item.transform.localPosition = new Vector3(x, y + 1.6f, z);
                item.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                item.name = RandomName;
            }
            if (itemName == "Scopee6")
            {
                GameObject item = Instantiate(Scope6);
                item.transform.localPosition = new Vector3(x, y + 1.6f, z);
                item.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                item.name = RandomName;
            }
            if (itemName == "Medic")
            {
                GameObject item = Instantiate(Medice);
                item.transform.localPosition = new Vector3(x, y + 1.6f, z);
                item.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                item.name = RandomName;
            }
            // Ammo-only keys spawn just the pickup, using the same offset and doubled name as a
            // gun's companion ammo. So "12GAUGE" produces the same object, under the same name
            // pattern, as the ammo dropped with a shotgun.
            if (itemName == "12GAUGE")
            {
                GameObject ammo = Instantiate(mm12gauge);
                ammo.transform.localPosition = new Vector3(x + 1f, y + 1.6f, z - 1f);
                ammo.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                ammo.name = RandomName + RandomName + "_1";
            }
            // "MM7", "MM9", "MM5" and "ACP45" map to mm7_62, mm9, mm5_56 and acp45 respectively.
            if (itemName == "MM7")
            {
                GameObject ammo = Instantiate(mm7_62);
                ammo.transform.localPosition = new Vector3(x + 1f, y + 1.6f, z - 1f);
                ammo.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                ammo.name = RandomName + RandomName + "_1";
            }
            if (itemName == "MM9")
            {
                GameObject ammo = Instantiate(mm9);
                ammo.transform.localPosition = new Vector3(x + 1f, y + 1.6f, z - 1f);
                ammo.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                ammo.name = RandomName + RandomName + "_1";
            }
            if (itemName == "MM5")
            {
                GameObject ammo = Instantiate(mm5_56);
                ammo.transform.localPosition = new Vector3(x + 1f, y + 1.6f, z - 1f);
                ammo.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                ammo.name = RandomName + RandomName + "_1";
            }
            if (itemName == "ACP45")
            {
                GameObject ammo = Instantiate(acp45);
                ammo.transform.localPosition = new Vector3(x + 1f, y + 1.6f, z - 1f);
                ammo.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                ammo.name = RandomName + RandomName + "_1";
            }
            // The standalone rocket uses the same height and tilt as the RPG's companion rocket.
            if (itemName == "RPGbullet")
            {
                GameObject ammo = Instantiate(SpawnRPG_Bullet);
                ammo.transform.localPosition = new Vector3(x + 1f, y + 2.2f, z - 1f);
                ammo.transform.localRotation = Quaternion.Euler(-90f, RotaPla, 90f);
                // This branch uses the suffix "_995" rather than "_1". For example, RandomName
                // "ab12" gives "ab12ab12_995", so it never shares a name with a rocket spawned
                // alongside an RPG from the same RandomName.
                ammo.name = RandomName + RandomName + "_995";
            }
        }

        /// <summary>
        /// Announces a kill on the receiving instance.
        /// </summary>
        [PunRPC]
        public void OneKilledOne(string killer, string deaded)
        {
            // Bot instances skip the whole method, so only non-bot player objects update the
            // message text and the counter.
            if (!this.Bot)
            {
                // Both branches show the same message and leave checkifdead false. They differ
                // only in the counter: when the flag is already false, countforOneKillOne grows by
                // 4. After one call the flag is false, so repeated calls keep taking the else
                // branch unless other code sets it back to true.
                if (this.checkifdead)
                {
                    // The text uses Unity rich-text markup, so only " Killed " is drawn in red.
                    // For example, killer "A" and deaded "B" give "A<color=#FF2626FF> Killed
                    // </color>B".
                    this.informationForPlayer.text = killer + "<color=#FF2626FF> Killed </color>" + deaded;
                    this.checkifdead = false;
                    Debug.Log(killer + " Killed " + deaded);
                }
                else
                {
                    this.checkifdead = false;
                    this.informationForPlayer.text = killer + "<color=#FF2626FF> Killed </color>" + deaded;
                    // The counter adds 4 per call in this branch, so two such calls starting from
                    // 0 leave it at 8. Nothing here resets it.
                    this.countforOneKillOne += 4f;
                    Debug.Log(killer + " Killed " + deaded);
                }
            }
        }
    }
}
