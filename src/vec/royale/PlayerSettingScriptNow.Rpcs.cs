/*
 * Mirrors player events on a client when Photon delivers them as remote calls: spawning loot and
 * build props, applying damage, showing kill messages, and toggling weapons, bags, helmets,
 * outfits, gliders and muzzle effects on other players. Spawned objects are named from the
 * caller's RandomName, and most handlers later find their target by GameObject.Find on a name, so
 * the sender and every receiver must agree on those names. Many handlers are skipped when Bot is
 * true, so only the human player's copy of this component acts on them. ShowFireFX and StopFireFX
 * share FireFxBoolActive and a pending Invoke of StopFireFX, which FireStart, OneFire and FireEnd
 * start, extend or cut short.
 */
using UnityEngine;
using UnityEngine.UI;

using Photon;

namespace vec.royale
{
	public partial class PlayerSettingScriptNow : PunBehaviour, IPunObservable
	{
        /// <summary>
        /// Spawns a dropped primary weapon and three matching ammo pickups at a world point, all
        /// facing the sender's yaw RotaPla. RandomName is the shared name that lets later calls
        /// find and remove the weapon; the ammo names are built from it. This is meant to run on
        /// every client so each one holds identically named copies.
        /// </summary>
        [PunRPC]
		public void CreateObjectWeapon(float x,float y,float z,float RotaPla,string itemName,string RandomName)
		{
            // On a bot's copy of this component the call does nothing, so a single drop is not
            // spawned once per bot in the scene.
            if (Bot == false)
            {
                // The branches are separate ifs, not else-ifs, but the keys are distinct, so at
                // most one runs. Matching is exact and case-sensitive, and an unknown itemName
                // spawns nothing.
                if (itemName == "M16A4")
                {
                    // The weapon is lifted 0.3 above the given point and turned 90 degrees about
                    // z, on top of the RotaPla yaw.
                    GameObject weapon = Instantiate(SpawnM16A4);
                    weapon.transform.localPosition = new Vector3(x, y + 0.3f, z);
                    weapon.transform.localRotation = Quaternion.Euler(0f, RotaPla, 90f);
                    weapon.name = RandomName;
                    // Each ammo name is RandomName twice plus a suffix, so a weapon named "ab"
                    // gets ammo "abab_1", "abab_2" and "abab_3". These names differ from the
                    // weapon's name, so removing one pickup by name leaves the others in place.
                    GameObject ammo = Instantiate(mm5_56);
                    // The ammo sits on the original y, not the raised one. For x=10, z=20 the
                    // three pickups land at (11, y, 19), (9, y, 21) and (12.5, y, 17.5).
                    ammo.transform.localPosition = new Vector3(x + 1.0f, y, z - 1.0f);
                    ammo.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                    ammo.name = RandomName + RandomName + "_1";
                    GameObject ammo2 = Instantiate(mm5_56);
                    ammo2.transform.localPosition = new Vector3(x - 1.0f, y, z + 1.0f);
                    ammo2.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                    ammo2.name = RandomName + RandomName + "_2";
                    GameObject ammo3 = Instantiate(mm5_56);
                    ammo3.transform.localPosition = new Vector3(x + 2.5f, y, z - 2.5f);
                    ammo3.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                    ammo3.name = RandomName + RandomName + "_3";
                }

                // Same layout as the M16A4 branch. Only the weapon prefab and the ammo prefab,
                // mm7_62 here, change.
                if (itemName == "AKM")
                {
                    GameObject weapon = Instantiate(SpawnAKM);
                    weapon.transform.localPosition = new Vector3(x, y + 0.3f, z);
                    weapon.transform.localRotation = Quaternion.Euler(0f, RotaPla, 90f);
                    weapon.name = RandomName;
                    GameObject ammo = Instantiate(mm7_62);
                    ammo.transform.localPosition = new Vector3(x + 1.0f, y, z - 1.0f);
                    ammo.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                    ammo.name = RandomName + RandomName + "_1";
                    GameObject ammo2 = Instantiate(mm7_62);
                    ammo2.transform.localPosition = new Vector3(x - 1.0f, y, z + 1.0f);
                    ammo2.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                    ammo2.name = RandomName + RandomName + "_2";
                    GameObject ammo3 = Instantiate(mm7_62);
                    ammo3.transform.localPosition = new Vector3(x + 2.5f, y, z - 2.5f);
                    ammo3.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                    ammo3.name = RandomName + RandomName + "_3";
                }

                // SCAR and M416 reuse the mm5_56 ammo prefab.
                if (itemName == "SCAR")
                {
                    GameObject weapon = Instantiate(SpawnScar);
                    weapon.transform.localPosition = new Vector3(x, y + 0.3f, z);
                    weapon.transform.localRotation = Quaternion.Euler(0f, RotaPla, 90f);
                    weapon.name = RandomName;
                    GameObject ammo = Instantiate(mm5_56);
                    ammo.transform.localPosition = new Vector3(x + 1.0f, y, z - 1.0f);
                    ammo.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                    ammo.name = RandomName + RandomName + "_1";
                    GameObject ammo2 = Instantiate(mm5_56);
                    ammo2.transform.localPosition = new Vector3(x - 1.0f, y, z + 1.0f);
                    ammo2.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                    ammo2.name = RandomName + RandomName + "_2";
                    GameObject ammo3 = Instantiate(mm5_56);
                    ammo3.transform.localPosition = new Vector3(x + 2.5f, y, z - 2.5f);
                    ammo3.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                    ammo3.name = RandomName + RandomName + "_3";
                }

                // The key contains a space and must be sent exactly as "TOMMY GUN". It maps to the
                // SpawnTOONY_GUN field and acp45 ammo.
                if (itemName == "TOMMY GUN")
                {
                    GameObject weapon = Instantiate(SpawnTOONY_GUN);
                    weapon.transform.localPosition = new Vector3(x, y + 0.3f, z);
                    weapon.transform.localRotation = Quaternion.Euler(0f, RotaPla, 90f);
                    weapon.name = RandomName;
                    GameObject ammo = Instantiate(acp45);
                    ammo.transform.localPosition = new Vector3(x + 1.0f, y, z - 1.0f);
                    ammo.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                    ammo.name = RandomName + RandomName + "_1";
                    GameObject ammo2 = Instantiate(acp45);
                    ammo2.transform.localPosition = new Vector3(x - 1.0f, y, z + 1.0f);
                    ammo2.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                    ammo2.name = RandomName + RandomName + "_2";
                    GameObject ammo3 = Instantiate(acp45);
                    ammo3.transform.localPosition = new Vector3(x + 2.5f, y, z - 2.5f);
                    ammo3.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                    ammo3.name = RandomName + RandomName + "_3";
                }

                if (itemName == "M416")
                {
                    GameObject weapon = Instantiate(SpawnM416);
                    weapon.transform.localPosition = new Vector3(x, y + 0.3f, z);
                    weapon.transform.localRotation = Quaternion.Euler(0f, RotaPla, 90f);
                    weapon.name = RandomName;
                    GameObject ammo = Instantiate(mm5_56);
                    ammo.transform.localPosition = new Vector3(x + 1.0f, y, z - 1.0f);
                    ammo.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                    ammo.name = RandomName + RandomName + "_1";
                    GameObject ammo2 = Instantiate(mm5_56);
                    ammo2.transform.localPosition = new Vector3(x - 1.0f, y, z + 1.0f);
                    ammo2.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                    ammo2.name = RandomName + RandomName + "_2";
                    GameObject ammo3 = Instantiate(mm5_56);
                    ammo3.transform.localPosition = new Vector3(x + 2.5f, y, z - 2.5f);
                    ammo3.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                    ammo3.name = RandomName + RandomName + "_3";
                }

                // UMP9 and MICRO UZI both drop mm9 ammo, using the same offsets and naming as
                // every other branch.
                if (itemName == "UMP9")
                {
                    GameObject weapon = Instantiate(SpawnUMP9);
                    weapon.transform.localPosition = new Vector3(x, y + 0.3f, z);
                    weapon.transform.localRotation = Quaternion.Euler(0f, RotaPla, 90f);
                    weapon.name = RandomName;
                    GameObject ammo = Instantiate(mm9);
                    ammo.transform.localPosition = new Vector3(x + 1.0f, y, z - 1.0f);
                    ammo.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                    ammo.name = RandomName + RandomName + "_1";
                    GameObject ammo2 = Instantiate(mm9);
                    ammo2.transform.localPosition = new Vector3(x - 1.0f, y, z + 1.0f);
                    ammo2.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                    ammo2.name = RandomName + RandomName + "_2";
                    GameObject ammo3 = Instantiate(mm9);
                    ammo3.transform.localPosition = new Vector3(x + 2.5f, y, z - 2.5f);
                    ammo3.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                    ammo3.name = RandomName + RandomName + "_3";
                }

                if (itemName == "MICRO UZI")
                {
                    GameObject weapon = Instantiate(SpawnMICRO_UZI);
                    weapon.transform.localPosition = new Vector3(x, y + 0.3f, z);
                    weapon.transform.localRotation = Quaternion.Euler(0f, RotaPla, 90f);
                    weapon.name = RandomName;
                    GameObject ammo = Instantiate(mm9);
                    ammo.transform.localPosition = new Vector3(x + 1.0f, y, z - 1.0f);
                    ammo.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                    ammo.name = RandomName + RandomName + "_1";
                    GameObject ammo2 = Instantiate(mm9);
                    ammo2.transform.localPosition = new Vector3(x - 1.0f, y, z + 1.0f);
                    ammo2.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                    ammo2.name = RandomName + RandomName + "_2";
                    GameObject ammo3 = Instantiate(mm9);
                    ammo3.transform.localPosition = new Vector3(x + 2.5f, y, z - 2.5f);
                    ammo3.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                    ammo3.name = RandomName + RandomName + "_3";
                }
            }
        }


        /// <summary>
        /// A second weapon table with the same spawn layout, offsets and naming as
        /// CreateObjectWeapon. It covers a different set of item keys, so callers must send each
        /// weapon to the matching method or nothing spawns.
        /// </summary>
        [PunRPC]
        public void CreateObjectWeaponTwo(float x, float y, float z, float RotaPla, string itemName, string RandomName)
        {
            if (Bot == false)
            {
                // The P92 and UMP5 branches use mm9 ammo.
                if (itemName == "P92")
                {
                    GameObject weapon = Instantiate(SpawnP92);
                    weapon.transform.localPosition = new Vector3(x, y + 0.3f, z);
                    weapon.transform.localRotation = Quaternion.Euler(0f, RotaPla, 90f);
                    weapon.name = RandomName;
                    GameObject ammo = Instantiate(mm9);
                    ammo.transform.localPosition = new Vector3(x + 1.0f, y, z - 1.0f);
                    ammo.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                    ammo.name = RandomName + RandomName + "_1";
                    GameObject ammo2 = Instantiate(mm9);
                    ammo2.transform.localPosition = new Vector3(x - 1.0f, y, z + 1.0f);
                    ammo2.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                    ammo2.name = RandomName + RandomName + "_2";
                    GameObject ammo3 = Instantiate(mm9);
                    ammo3.transform.localPosition = new Vector3(x + 2.5f, y, z - 2.5f);
                    ammo3.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                    ammo3.name = RandomName + RandomName + "_3";
                }

                if (itemName == "UMP5")
                {
                    GameObject weapon = Instantiate(SpawnUMP5);
                    weapon.transform.localPosition = new Vector3(x, y + 0.3f, z);
                    weapon.transform.localRotation = Quaternion.Euler(0f, RotaPla, 90f);
                    weapon.name = RandomName;
                    GameObject ammo = Instantiate(mm9);
                    ammo.transform.localPosition = new Vector3(x + 1.0f, y, z - 1.0f);
                    ammo.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                    ammo.name = RandomName + RandomName + "_1";
                    GameObject ammo2 = Instantiate(mm9);
                    ammo2.transform.localPosition = new Vector3(x - 1.0f, y, z + 1.0f);
                    ammo2.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                    ammo2.name = RandomName + RandomName + "_2";
                    GameObject ammo3 = Instantiate(mm9);
                    ammo3.transform.localPosition = new Vector3(x + 2.5f, y, z - 2.5f);
                    ammo3.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                    ammo3.name = RandomName + RandomName + "_3";
                }

                // AWP, M24 and MINIGUN all drop mm7_62 ammo.
                if (itemName == "AWP")
                {
                    GameObject weapon = Instantiate(SpawnAWP);
                    weapon.transform.localPosition = new Vector3(x, y + 0.3f, z);
                    weapon.transform.localRotation = Quaternion.Euler(0f, RotaPla, 90f);
                    weapon.name = RandomName;
                    GameObject ammo = Instantiate(mm7_62);
                    ammo.transform.localPosition = new Vector3(x + 1.0f, y, z - 1.0f);
                    ammo.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                    ammo.name = RandomName + RandomName + "_1";
                    GameObject ammo2 = Instantiate(mm7_62);
                    ammo2.transform.localPosition = new Vector3(x - 1.0f, y, z + 1.0f);
                    ammo2.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                    ammo2.name = RandomName + RandomName + "_2";
                    GameObject ammo3 = Instantiate(mm7_62);
                    ammo3.transform.localPosition = new Vector3(x + 2.5f, y, z - 2.5f);
                    ammo3.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                    ammo3.name = RandomName + RandomName + "_3";
                }

                if (itemName == "M24")
                {
                    GameObject weapon = Instantiate(SpawnM24);
                    weapon.transform.localPosition = new Vector3(x, y + 0.3f, z);
                    weapon.transform.localRotation = Quaternion.Euler(0f, RotaPla, 90f);
                    weapon.name = RandomName;
                    GameObject ammo = Instantiate(mm7_62);
                    ammo.transform.localPosition = new Vector3(x + 1.0f, y, z - 1.0f);
                    ammo.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                    ammo.name = RandomName + RandomName + "_1";
                    GameObject ammo2 = Instantiate(mm7_62);
                    ammo2.transform.localPosition = new Vector3(x - 1.0f, y, z + 1.0f);
                    ammo2.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                    ammo2.name = RandomName + RandomName + "_2";
                    GameObject ammo3 = Instantiate(mm7_62);
                    ammo3.transform.localPosition = new Vector3(x + 2.5f, y, z - 2.5f);
                    ammo3.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                    ammo3.name = RandomName + RandomName + "_3";
                }

                if (itemName == "MINIGUN")
                {
                    GameObject weapon = Instantiate(SpawnMINIGUN);
                    weapon.transform.localPosition = new Vector3(x, y + 0.3f, z);
                    weapon.transform.localRotation = Quaternion.Euler(0f, RotaPla, 90f);
                    weapon.name = RandomName;
                    GameObject ammo = Instantiate(mm7_62);
                    ammo.transform.localPosition = new Vector3(x + 1.0f, y, z - 1.0f);
                    ammo.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                    ammo.name = RandomName + RandomName + "_1";
                    GameObject ammo2 = Instantiate(mm7_62);
                    ammo2.transform.localPosition = new Vector3(x - 1.0f, y, z + 1.0f);
                    ammo2.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                    ammo2.name = RandomName + RandomName + "_2";
                    GameObject ammo3 = Instantiate(mm7_62);
                    ammo3.transform.localPosition = new Vector3(x + 2.5f, y, z - 2.5f);
                    ammo3.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                    ammo3.name = RandomName + RandomName + "_3";
                }

                // S1897, S686 and S12K all drop mm12gauge ammo.
                if (itemName == "S1897")
                {
                    GameObject weapon = Instantiate(SpawnS1897);
                    weapon.transform.localPosition = new Vector3(x, y + 0.3f, z);
                    weapon.transform.localRotation = Quaternion.Euler(0f, RotaPla, 90f);
                    weapon.name = RandomName;
                    GameObject ammo = Instantiate(mm12gauge);
                    ammo.transform.localPosition = new Vector3(x + 1.0f, y, z - 1.0f);
                    ammo.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                    ammo.name = RandomName + RandomName + "_1";
                    GameObject ammo2 = Instantiate(mm12gauge);
                    ammo2.transform.localPosition = new Vector3(x - 1.0f, y, z + 1.0f);
                    ammo2.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                    ammo2.name = RandomName + RandomName + "_2";
                    GameObject ammo3 = Instantiate(mm12gauge);
                    ammo3.transform.localPosition = new Vector3(x + 2.5f, y, z - 2.5f);
                    ammo3.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                    ammo3.name = RandomName + RandomName + "_3";
                }

                if (itemName == "S686")
                {
                    GameObject weapon = Instantiate(SpawnS686);
                    weapon.transform.localPosition = new Vector3(x, y + 0.3f, z);
                    weapon.transform.localRotation = Quaternion.Euler(0f, RotaPla, 90f);
                    weapon.name = RandomName;
                    GameObject ammo = Instantiate(mm12gauge);
                    ammo.transform.localPosition = new Vector3(x + 1.0f, y, z - 1.0f);
                    ammo.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                    ammo.name = RandomName + RandomName + "_1";
                    GameObject ammo2 = Instantiate(mm12gauge);
                    ammo2.transform.localPosition = new Vector3(x - 1.0f, y, z + 1.0f);
                    ammo2.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                    ammo2.name = RandomName + RandomName + "_2";
                    GameObject ammo3 = Instantiate(mm12gauge);
                    ammo3.transform.localPosition = new Vector3(x + 2.5f, y, z - 2.5f);
                    ammo3.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                    ammo3.name = RandomName + RandomName + "_3";
                }

                if (itemName == "S12K")
                {
                    GameObject weapon = Instantiate(SpawnS12K);
                    weapon.transform.localPosition = new Vector3(x, y + 0.3f, z);
                    weapon.transform.localRotation = Quaternion.Euler(0f, RotaPla, 90f);
                    weapon.name = RandomName;
                    GameObject ammo = Instantiate(mm12gauge);
                    ammo.transform.localPosition = new Vector3(x + 1.0f, y, z - 1.0f);
                    ammo.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                    ammo.name = RandomName + RandomName + "_1";
                    GameObject ammo2 = Instantiate(mm12gauge);
                    ammo2.transform.localPosition = new Vector3(x - 1.0f, y, z + 1.0f);
                    ammo2.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                    ammo2.name = RandomName + RandomName + "_2";
                    GameObject ammo3 = Instantiate(mm12gauge);
                    ammo3.transform.localPosition = new Vector3(x + 2.5f, y, z - 2.5f);
                    ammo3.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                    ammo3.name = RandomName + RandomName + "_3";
                }
            }
        }

        /// <summary>
        /// Spawns one non-weapon pickup with no ammo. It uses the same RandomName naming and the
        /// same Bot gate as the weapon spawners, and an unknown itemName spawns nothing.
        /// </summary>
        [PunRPC]
        public void CreateObjectWeaponOrOthers2(float x, float y, float z, float RotaPla, string itemName, string RandomName)
        {
            if (Bot == false)
            {
                // The key strings do not match the prefab field names ("Scopee3" maps to Scope3),
                // so senders must use these exact keys. Scopes keep the raw point and yaw only.
                if (itemName == "Scopee3")
                {
                    GameObject item = Instantiate(Scope3);
                    item.transform.localPosition = new Vector3(x, y, z);
                    item.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                    item.name = RandomName;
                }
                if (itemName == "Scopee6")
                {
                    GameObject item = Instantiate(Scope6);
                    item.transform.localPosition = new Vector3(x, y, z);
                    item.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                    item.name = RandomName;
                }

                // Bags are placed 0.2 below the given point and pitched 90 degrees about x, unlike
                // scopes and helmets, which use the point as given.
                if (itemName == "Bag1")
                {
                    GameObject item = Instantiate(Bag1);
                    item.transform.localPosition = new Vector3(x, y - 0.2f, z);
                    item.transform.localRotation = Quaternion.Euler(90f, RotaPla, 0f);
                    item.name = RandomName;
                }
                if (itemName == "Bag2")
                {
                    GameObject item = Instantiate(Bag2);
                    item.transform.localPosition = new Vector3(x, y - 0.2f, z);
                    item.transform.localRotation = Quaternion.Euler(90f, RotaPla, 0f);
                    item.name = RandomName;
                }
                if (itemName == "Bag3")
                {
                    GameObject item = Instantiate(Bag3);
                    item.transform.localPosition = new Vector3(x, y - 0.2f, z);
                    item.transform.localRotation = Quaternion.Euler(90f, RotaPla, 0f);
                    item.name = RandomName;
                }


                // Helmets, Wood and Medic use the unmodified point with yaw only.
                if (itemName == "Helmet1")
                {
                    GameObject item = Instantiate(Helmet1);
                    item.transform.localPosition = new Vector3(x, y, z);
                    item.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                    item.name = RandomName;
                }
                if (itemName == "Helmet2")
                {
                    GameObject item = Instantiate(Helmet2);
                    item.transform.localPosition = new Vector3(x, y, z);
                    item.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                    item.name = RandomName;
                }
                if (itemName == "Helmet3")
                {
                    GameObject item = Instantiate(Helmet3);
                    item.transform.localPosition = new Vector3(x, y, z);
                    item.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                    item.name = RandomName;
                }


                if (itemName == "Wood")
                {
                    GameObject item = Instantiate(Wood);
                    item.transform.localPosition = new Vector3(x, y, z);
                    item.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                    item.name = RandomName;
                }

                // The key "Medic" spawns the prefab held in the Medice field.
                if (itemName == "Medic")
                {
                    GameObject item = Instantiate(Medice);
                    item.transform.localPosition = new Vector3(x, y, z);
                    item.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                    item.name = RandomName;
                }
            }
        }

        /// <summary>
        /// Applies damageo to this player's Health. dir is a z-angle used only to aim the on-screen
        /// hit arrow. Humans and bots take different paths: a bot's health changes only on the
        /// master client.
        /// </summary>
        [PunRPC]
        void TakeDamagee(float damageo, float dir)
        {
            if (Bot == false)
            {
                // Human health is reduced on every client that runs this call, so each copy of the
                // player tracks the same value.
                this.Health -= damageo;

                // Feedback plays only while at least 0.05 health remains. A hit that drops Health
                // below 0.05 skips the sound, blood and arrow entirely. For example, 0.3 health
                // hit for 0.3 gives 0 and shows nothing.
                if (this.Health >= 0.05f)
                {
                    // Sound, blood fade, particles and the TakeHit animation flag run only on the
                    // owning client. Other clients update health silently.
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

                    // The arrow is rotated about z by dir and shown on any client where
                    // RtArrawFire is assigned.
                    if (RtArrawFire != null)
                    {
                        RtArrawFire.rotation = Quaternion.Euler(0, 0, dir);
                        ArrawFire.SetActive(true);
                    }

                    // DisArra is scheduled 1.25 seconds later whether or not an arrow was shown.
                    // Each hit schedules another call.
                    Invoke("DisArra", 1.25f);
                }
            }
            else
            {
                // Bot health changes only on the master client, which makes it the single
                // authority for bot damage. Other clients leave their copy of a bot's Health
                // unchanged.
                if (PhotonNetwork.isMasterClient)
                {
                    this.Health -= damageo;
                    animator.SetBool("TakeHit", true);
                    Debug.Log("i am Ai And I Taked Damage :(");
                }
            }
        }

        /// <summary>
        /// Shows the killer's name in the countdown text on the owning client only, then schedules
        /// StopElimeUp after 10 seconds.
        /// </summary>
        [PunRPC]
        void NameKiller(string killerName)
        {
            if (photonView.isMine)
            {
                countdown.fontSize = 65;
                // The name is passed through ArabicFixerTool.FixLine before display, so
                // right-to-left names render in order. The result is wrapped in a rich-text color
                // tag.
                string rtlFixedLine = ArabicFixerTool.FixLine(killerName);
                countdown.text = "ELIMINATED BY <color=#FF5656FF>" + rtlFixedLine + " </color>";
                Invoke("StopElimeUp", 10f);
            }
        }

        //نظام اللعب باليدين
        [PunRPC]
        void SwitchWeaponHand(string NamePlayer, int NumberWeaponActive)
        {
            // Targets are found by GameObject.Find, which only sees active objects. An inactive or
            // unknown name means the call is silently skipped. This handler has no Bot gate, so it
            // also runs on bot copies.
            GameObject player = GameObject.Find(NamePlayer);

            if (player != null)
            {
                // The found object must carry a ChangeWeaponHand component, which receives the
                // slot number unchanged.
                player.GetComponent<ChangeWeaponHand>().ActiveWeaponHand(NumberWeaponActive);
            }
        }

        //نظام ازالة او اضافة الاسلحه في حقيبه اللاعب
        [PunRPC]
        void ActiveWeaponBag(string NamePlayer, int NumberWeaponActive)
        {
            // Unlike SwitchWeaponHand, this bag update is skipped on bot copies of the component.
            if (Bot == false)
            {
                GameObject player = GameObject.Find(NamePlayer);

                if (player != null)
                {
                    player.GetComponent<ChangeWeaponHand>().ActiveWeaponBag(NumberWeaponActive);
                }
            }
        }

        //outfit 1, knocked down 2, final death 3, zip line on 4, zip line off 5, revived 6
        [PunRPC]
        void ChangeClothees(string NamePlayer, int NumberCloth, int WhatMode)
        {
            // WhatMode selects the action, following the mode list above. NumberCloth is read only
            // in mode 1, and modes outside 1 to 6 do nothing.
            GameObject player = GameObject.Find(NamePlayer);

            if (player != null)
            {
                // Every mode relies on the named object having a ChangeClothesAndOther component.
                ChangeClothesAndOther clothes = player.GetComponent<ChangeClothesAndOther>();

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
            // Tells the named teammate's ChangeClothesAndOther to begin healing. StopHelpFriend
            // sends the matching stop, so the two are expected to be paired.
            GameObject friend = GameObject.Find(NameFriend);

            if (friend != null)
            {
                friend.GetComponent<ChangeClothesAndOther>().StartHealingMe();
            }
        }

        [PunRPC]
        void StopHelpFriend(string NameFriend)
        {
            // The stop counterpart of HelpFriend, resolved by the same name lookup.
            GameObject friend = GameObject.Find(NameFriend);

            if (friend != null)
            {
                friend.GetComponent<ChangeClothesAndOther>().StoptHealingMe();
            }
        }

        //بناء الحواجز الخشبية
        [PunRPC]
        void CreateObject(float x, float y, float z, float RotaPla, string propName, string RandomName)
        {
            // Picks one of three build prefabs by key and stays null otherwise, so an unknown
            // propName spawns nothing. Props are not gated by Bot.
            GameObject propPrefab = null;
            if (propName == "PropUp")
            {
                propPrefab = PropUP;
            }
            if (propName == "PropSquare")
            {
                propPrefab = PropSquare;
            }
            if (propName == "PropForward")
            {
                propPrefab = PropForward;
            }
            // The prop keeps the raw point and yaw, and takes RandomName so DestoryProp can find
            // it later.
            if (propPrefab != null)
            {
                GameObject prop = Instantiate(propPrefab);
                prop.transform.localPosition = new Vector3(x, y, z);
                prop.transform.localRotation = Quaternion.Euler(0f, RotaPla, 0f);
                prop.name = RandomName;
            }
        }

        //تدمير الحواجز والأشجار عند باقي اللاعبين
        [PunRPC]
        void DestoryProp(string NameProp, string WhatProp)
        {
            // WhatProp must name the component actually on the object. If "Tree" is sent for a
            // wall, no branch matches and the object stays. The keys do not match CreateObject's
            // keys: "Up" is not "PropUp".
            GameObject prop = GameObject.Find(NameProp);

            if (prop != null)
            {
                // Each branch checks for its component before calling it, so a mismatched type is
                // ignored rather than failing.
                if (WhatProp == "Forward" && prop.GetComponent<DamProp>() != null)
                {
                    prop.GetComponent<DamProp>().DestoryThis();
                }
                if (WhatProp == "Up" && prop.GetComponent<DamMasPropTw>() != null)
                {
                    prop.GetComponent<DamMasPropTw>().Destoryyy();
                }
                if (WhatProp == "Tree" && prop.GetComponent<DamageTree>() != null)
                {
                    prop.GetComponent<DamageTree>().DestoryThis();
                }
                if (WhatProp == "Wall" && prop.GetComponent<MasterWallScript>() != null)
                {
                    prop.GetComponent<MasterWallScript>().Destoryyy();
                }
            }
        }

        //فريق اللاعب عند كل اللاعبين
        [PunRPC]
        void MyTAG(string NamePlayer, string TagPlayer)
        {
            // Passes the team tag to the named player's ChangeClothesAndOther on every receiving
            // client.
            GameObject player = GameObject.Find(NamePlayer);

            if (player != null)
            {
                player.GetComponent<ChangeClothesAndOther>().SetTag(TagPlayer);
            }
        }

        //اخفاء السلاح من حقيبه اللاعب عند اخذه باليد او رميه
        [PunRPC]
        void InActiveWeaponBag(string NamePlayer, int NumberWeaponActive)
        {
            // Hides a bag slot, gated on Bot the same way as ActiveWeaponBag.
            if (Bot == false)
            {
                GameObject player = GameObject.Find(NamePlayer);

                if (player != null)
                {
                    player.GetComponent<ChangeWeaponHand>().InActiveWeaponBag(NumberWeaponActive);
                }
            }
        }

        //الحقيبه والخوذه على اللاعب
        [PunRPC]
        void ActiveBags(string NamePlayer, int NumberBag)
        {
            // Reads BagModels from the found player's own component, not from this instance, so
            // the call can update any player's visuals.
            GameObject player = GameObject.Find(NamePlayer);

            if (player != null)
            {
                GameObject[] Bags = player.GetComponent<PlayerSettingScriptNow>().BagModels;
                for (int i = 0; i < Bags.Length; i++)
                {
                    // Exactly one model is left active, the one at index NumberBag. With three
                    // bags and NumberBag 1 the result is off, on, off. An out-of-range index such
                    // as -1 or 3 hides them all.
                    Bags[i].SetActive(i == NumberBag);
                }
            }
        }

        [PunRPC]
        void ActiveHelmets(string NamePlayer, int NumberHelmet)
        {
            // Same one-of-n toggle as ActiveBags, applied to HelmetModels.
            GameObject player = GameObject.Find(NamePlayer);

            if (player != null)
            {
                GameObject[] Helmets = player.GetComponent<PlayerSettingScriptNow>().HelmetModels;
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
            // Removes a picked-up pickup on this client by name. Because a weapon and its ammo
            // have different names, each pickup is removed separately.
            GameObject pickedItem = GameObject.Find(FallName);

            if (pickedItem != null)
            {
                Destroy(pickedItem);
            }
        }

        //نار السلاح وصوته عند اللاعب
        [PunRPC]
        void FireStart(string NamePlayer)
        {
            // Continuous fire: shows the named player's muzzle effect with a 1.1 second timeout.
            // Repeated calls keep pushing that timeout back.
            GameObject player = GameObject.Find(NamePlayer);

            if (player != null)
            {
                player.GetComponent<PlayerSettingScriptNow>().ShowFireFX(1.1f);
            }
        }

        [PunRPC]
        void OneFire(string NamePlayer)
        {
            // A single shot: the same effect with only a 0.1 second timeout.
            GameObject player = GameObject.Find(NamePlayer);

            if (player != null)
            {
                player.GetComponent<PlayerSettingScriptNow>().ShowFireFX(0.1f);
            }
        }

        [PunRPC]
        void FireEnd(string NamePlayer)
        {
            // Ends the effect at once.
            GameObject player = GameObject.Find(NamePlayer);

            if (player != null)
            {
                // The pending timed stop is cancelled first, so a stale StopFireFX cannot fire
                // after a later FireStart.
                player.GetComponent<PlayerSettingScriptNow>().CancelInvoke("StopFireFX");
                player.GetComponent<PlayerSettingScriptNow>().StopFireFX();
            }
        }

        /// <summary>
        /// Turns on FireFX and its flag, then schedules StopFireFX after TimeFire seconds. Called
        /// repeatedly, the effect ends TimeFire after the last call.
        /// </summary>
        void ShowFireFX(float TimeFire)
        {
            FireFxBoolActive = true;
            FireFX.SetActive(true);
            AudioSource FireSound = FireFX.GetComponent<AudioSource>();
            // The sound is skipped when the GameObject's SoundFiresLinker has
            // IwantdontlistenmyFires set. The visual effect still shows.
            if (FireSound != null && GetComponent<SoundFiresLinker>().IwantdontlistenmyFires == false)
            {
                FireSound.Play();
            }
            // Any earlier scheduled stop is cancelled before rescheduling. Without this, a short
            // OneFire timeout could cut off a longer FireStart.
            CancelInvoke("StopFireFX");
            Invoke("StopFireFX", TimeFire);
        }

        /// <summary>
        /// Clears the flag, hides FireFX and stops its sound. It runs either from the timer or
        /// directly from FireEnd.
        /// </summary>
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
            // Writes RealyStartCount on the object held in LocalPlayerInstance, not on this
            // instance. This way the match countdown flag reaches the local player whichever
            // player's view received the call.
            if (LocalPlayerInstance != null)
            {
                LocalPlayerInstance.GetComponent<PlayerSettingScriptNow>().RealyStartCount = IsStart;
            }
        }

        /// <summary>
        /// Shows the glider only when IsActive is exactly 1. Any other value hides it.
        /// </summary>
        [PunRPC]
        void ActiveGlider(string NamePlayer, int IsActive)
        {
            GameObject player = GameObject.Find(NamePlayer);

            if (player != null)
            {
                player.GetComponent<PlayerSettingScriptNow>().Glider.SetActive(IsActive == 1);
            }
        }

        /// <summary>
        /// Hides the named player's Wind object. Nothing in these handlers turns it back on.
        /// </summary>
        [PunRPC]
        void HideWind(string NamePlayer)
        {
            GameObject player = GameObject.Find(NamePlayer);

            if (player != null)
            {
                player.GetComponent<PlayerSettingScriptNow>().Wind.SetActive(false);
            }
        }
    }

}
