/*
 * Handles the local human player's trigger contacts in a match: pickup items, the blue zone,
 * weapon and ammo boxes, downed teammates, doors and zip points. While the game has started,
 * GONowToPlane is set and Health is above zero, any collider whose tag matches one of the item tag
 * lists or a fixed item tag is lit and gets a new entry on the weapon canvas. That entry's slot
 * comes from the shared counter numberList, which each entry then advances. Box, door and helper
 * contacts only show prompts and record the target's name for the prompt components to use. A zip
 * point contact moves the player and switches on zip-line mode.
 */
using Photon;
using UnityEngine;
using UnityEngine.UI;

namespace vec.royale
{
    public partial class PlayerSettingScriptNow : Photon.PunBehaviour, IPunObservable
    {
        /// <summary>
        /// Unity calls this when another collider enters a trigger on this object. The outer check
        /// lets only a non-bot player whose PhotonView is owned locally through, so remote copies
        /// and bots never build UI or move from here.
        /// </summary>
        private void OnTriggerEnter(Collider other)
        {
			if (!Bot && photonView.isMine) {
				// Item pickups, the blue zone and boxes are handled only inside this gate. The
				// helper, door and zip-point checks further down sit outside it, so they run even
				// before the game starts.
				if (IsStartGame && GONowToPlane && Health > 0) {

					//WeaponUI or GetWeapon 
					for (int i = 0 ; i < WeaponNowList.Length ; i++) {
						// The loop does not break after a match, so every matching entry in
						// WeaponNowList adds its own UI entry. A tag listed twice therefore adds
						// two entries and advances numberList twice.
						if (other.tag == WeaponNowList[i]) {
							

							//Light
							if(other.GetComponent<LightItem>() != null)
							{
								// DoLight is called on the touched item itself when it has a
								// LightItem component. Items without one still get a UI entry.
								other.GetComponent<LightItem>().DoLight();
							}
							//Ui
							GameObject ObjUI = Instantiate (WeapinUIInstat);
							// Parenting under canvesWeapon makes the anchoredPosition set below
							// relative to that canvas object.
							ObjUI.transform.SetParent (canvesWeapon.transform);
							// RectUIPanal is a shared field that is overwritten on every pickup,
							// so after this line it refers to the newest entry only.
							RectUIPanal = ObjUI.GetComponent<RectTransform> ();

							//Set PositionWeaponUI to Same Weapon pick
							if (numberList == 0) {
								// Slots 0 to 4 fill the column at x 250 from the top down, and
								// slots 5 to 9 fill the column at x 29, with each row 82 units
								// below the last. For example, numberList 6 gives x 29 and y 100 -
								// 82 = 18, and numberList 4 gives y 100 - 4 × 82 = -228.
								RectUIPanal.anchoredPosition = new Vector2 (250, 100);
								RectUIPanal.localScale = new Vector3 (1, 1, 1);
							} else if (numberList == 1) {
								RectUIPanal.anchoredPosition = new Vector2 (250, 18);
								RectUIPanal.localScale = new Vector3 (1, 1, 1);
							} else if (numberList == 2) {
								RectUIPanal.anchoredPosition = new Vector2 (250, -64);
								RectUIPanal.localScale = new Vector3 (1, 1, 1);
							} else if (numberList == 3) {
								RectUIPanal.anchoredPosition = new Vector2 (250, -146);
								RectUIPanal.localScale = new Vector3 (1, 1, 1);
							} else if (numberList == 4) {
								RectUIPanal.anchoredPosition = new Vector2 (250, -228);
								RectUIPanal.localScale = new Vector3 (1, 1, 1);
							} else if (numberList == 5) {
								RectUIPanal.anchoredPosition = new Vector2 (29, 100);
								RectUIPanal.localScale = new Vector3 (1, 1, 1);
							} else if (numberList == 6) {
								RectUIPanal.anchoredPosition = new Vector2 (29, 18);
								RectUIPanal.localScale = new Vector3 (1, 1, 1);
							} else if (numberList == 7) {
								RectUIPanal.anchoredPosition = new Vector2 (29, -64);
								RectUIPanal.localScale = new Vector3 (1, 1, 1);
							} else if (numberList == 8) {
								RectUIPanal.anchoredPosition = new Vector2 (29, -146);
								RectUIPanal.localScale = new Vector3 (1, 1, 1);
							} else if (numberList == 9) {
								RectUIPanal.anchoredPosition = new Vector2 (29, -228);
								RectUIPanal.localScale = new Vector3 (1, 1, 1);
							} else {
								// From the eleventh entry on (numberList 10 or more), every entry
								// goes to the same point at y -8000, far from the ten slot
								// positions, and its scale is left as instantiated.
								RectUIPanal.anchoredPosition = new Vector2 (190, -8000f);
							}
							Debug.Log ("i instat weaponUI");
							//Add Weapon in WeaponUI

							ObjUI.SetActive(true);
							// The entry is given both the item's tag and its scene object name,
							// and whatnameobject stores that name on the entry as well.
							ObjUI.GetComponent<WeaponUITest>().WhatisWeapon(other.tag,other.name);
							// Within this method numberList only grows, so entries take slots in
							// the order the player touches items.
							ObjUI.GetComponent<WeaponUITest>().whatnameobject = other.name;

							//Increase numberList
							numberList++;

						}
					}


					//WeaponUI or GetAmmo  
					for (int i = 0 ; i < WeaponUmmo.Length ; i++) {
						// Ammo tags from WeaponUmmo share the same numberList and slot layout as
						// weapons. After three weapon pickups, an ammo pickup lands in slot 3 at
						// (250, -146).
						if (other.tag == WeaponUmmo[i]) {


							//Light
							if(other.GetComponent<LightItem>() != null)
							{
								other.GetComponent<LightItem>().DoLight();
							}
							//Ui
							GameObject ObjUI = Instantiate (WeapinUIInstat);
							ObjUI.transform.SetParent (canvesWeapon.transform);
							RectUIPanal = ObjUI.GetComponent<RectTransform> ();

							//Set PositionWeaponUI to Same Weapon pick
							if (numberList == 0) {
								RectUIPanal.anchoredPosition = new Vector2 (250, 100);
								RectUIPanal.localScale = new Vector3 (1, 1, 1);
							} else if (numberList == 1) {
								RectUIPanal.anchoredPosition = new Vector2 (250, 18);
								RectUIPanal.localScale = new Vector3 (1, 1, 1);
							} else if (numberList == 2) {
								RectUIPanal.anchoredPosition = new Vector2 (250, -64);
								RectUIPanal.localScale = new Vector3 (1, 1, 1);
							} else if (numberList == 3) {
								RectUIPanal.anchoredPosition = new Vector2 (250, -146);
								RectUIPanal.localScale = new Vector3 (1, 1, 1);
							} else if (numberList == 4) {
								RectUIPanal.anchoredPosition = new Vector2 (250, -228);
								RectUIPanal.localScale = new Vector3 (1, 1, 1);
							} else if (numberList == 5) {
								RectUIPanal.anchoredPosition = new Vector2 (29, 100);
								RectUIPanal.localScale = new Vector3 (1, 1, 1);
							} else if (numberList == 6) {
								RectUIPanal.anchoredPosition = new Vector2 (29, 18);
								RectUIPanal.localScale = new Vector3 (1, 1, 1);
							} else if (numberList == 7) {
								RectUIPanal.anchoredPosition = new Vector2 (29, -64);
								RectUIPanal.localScale = new Vector3 (1, 1, 1);
							} else if (numberList == 8) {
								RectUIPanal.anchoredPosition = new Vector2 (29, -146);
								RectUIPanal.localScale = new Vector3 (1, 1, 1);
							} else if (numberList == 9) {
								RectUIPanal.anchoredPosition = new Vector2 (29, -228);
								RectUIPanal.localScale = new Vector3 (1, 1, 1);
							} else {
								// As in the weapon branch, counter values above 9 put the entry at
								// y -8000 without setting its scale.
								RectUIPanal.anchoredPosition = new Vector2 (190, -8000f);
							}
							Debug.Log ("i instat weaponUI");
							//Add Weapon in WeaponUI

							ObjUI.SetActive(true);
							ObjUI.GetComponent<WeaponUITest>().WhatisWeapon(other.tag,other.name);
							ObjUI.GetComponent<WeaponUITest>().whatnameobject = other.name;

							//Increase numberList
							numberList++;

						}
					}



					//If Medicine
					if (other.tag == "Medicine") {

						//Light
						if(other.GetComponent<LightItem>() != null)
						{
							other.GetComponent<LightItem>().DoLight();
						}
						//Ui
						GameObject ObjUI = Instantiate (WeapinUIInstat);
						// Medicine is matched by a fixed tag rather than a list, but it goes
						// through the same highlight, slot placement and counter steps.
						ObjUI.transform.SetParent (canvesWeapon.transform);
						RectUIPanal = ObjUI.GetComponent<RectTransform> ();

						//Set PositionWeaponUI to Same Weapon pick
						if (numberList == 0) {
							RectUIPanal.anchoredPosition = new Vector2 (250, 100);
							RectUIPanal.localScale = new Vector3 (1, 1, 1);
						} else if (numberList == 1) {
							RectUIPanal.anchoredPosition = new Vector2 (250, 18);
							RectUIPanal.localScale = new Vector3 (1, 1, 1);
						} else if (numberList == 2) {
							RectUIPanal.anchoredPosition = new Vector2 (250, -64);
							RectUIPanal.localScale = new Vector3 (1, 1, 1);
						} else if (numberList == 3) {
							RectUIPanal.anchoredPosition = new Vector2 (250, -146);
							RectUIPanal.localScale = new Vector3 (1, 1, 1);
						} else if (numberList == 4) {
							RectUIPanal.anchoredPosition = new Vector2 (250, -228);
							RectUIPanal.localScale = new Vector3 (1, 1, 1);
						} else if (numberList == 5) {
							RectUIPanal.anchoredPosition = new Vector2 (29, 100);
							RectUIPanal.localScale = new Vector3 (1, 1, 1);
						} else if (numberList == 6) {
							RectUIPanal.anchoredPosition = new Vector2 (29, 18);
							RectUIPanal.localScale = new Vector3 (1, 1, 1);
						} else if (numberList == 7) {
							RectUIPanal.anchoredPosition = new Vector2 (29, -64);
							RectUIPanal.localScale = new Vector3 (1, 1, 1);
						} else if (numberList == 8) {
							RectUIPanal.anchoredPosition = new Vector2 (29, -146);
							RectUIPanal.localScale = new Vector3 (1, 1, 1);
						} else if (numberList == 9) {
							RectUIPanal.anchoredPosition = new Vector2 (29, -228);
							RectUIPanal.localScale = new Vector3 (1, 1, 1);
						} else {
							RectUIPanal.anchoredPosition = new Vector2 (190, -8000f);
						}
						Debug.Log ("i instat weaponUI");

						//Add Weapon in WeaponUI

						ObjUI.SetActive(true);
						ObjUI.GetComponent<WeaponUITest>().WhatisWeapon(other.tag,other.name);
						ObjUI.GetComponent<WeaponUITest>().whatnameobject = other.name;

						//Increase numberList
						numberList++;
					}


					//WeaponUI or GetItem 
					for (int i = 0 ; i < OtheritemList.Length ; i++) {
						
						//if it in same tag in other's list
						if (other.tag == OtheritemList[i]) {
							//Light
							if(other.GetComponent<LightItem>() != null)
							{
								// A collider has a single tag, but if that tag also appears in
								// WeaponNowList or WeaponUmmo, it matches here too and gets one
								// more entry for each match.
								other.GetComponent<LightItem>().DoLight();
							}
							//Ui
							GameObject ObjUI = Instantiate (WeapinUIInstat);
							ObjUI.transform.SetParent (canvesWeapon.transform);
							RectUIPanal = ObjUI.GetComponent<RectTransform> ();

							//Set PositionWeaponUI to Same Weapon pick
							if (numberList == 0) {
								RectUIPanal.anchoredPosition = new Vector2 (250, 100);
								RectUIPanal.localScale = new Vector3 (1, 1, 1);
							} else if (numberList == 1) {
								RectUIPanal.anchoredPosition = new Vector2 (250, 18);
								RectUIPanal.localScale = new Vector3 (1, 1, 1);
							} else if (numberList == 2) {
								RectUIPanal.anchoredPosition = new Vector2 (250, -64);
								RectUIPanal.localScale = new Vector3 (1, 1, 1);
							} else if (numberList == 3) {
								RectUIPanal.anchoredPosition = new Vector2 (250, -146);
								RectUIPanal.localScale = new Vector3 (1, 1, 1);
							} else if (numberList == 4) {
								RectUIPanal.anchoredPosition = new Vector2 (250, -228);
								RectUIPanal.localScale = new Vector3 (1, 1, 1);
							} else if (numberList == 5) {
								RectUIPanal.anchoredPosition = new Vector2 (29, 100);
								RectUIPanal.localScale = new Vector3 (1, 1, 1);
							} else if (numberList == 6) {
								RectUIPanal.anchoredPosition = new Vector2 (29, 18);
								RectUIPanal.localScale = new Vector3 (1, 1, 1);
							} else if (numberList == 7) {
								RectUIPanal.anchoredPosition = new Vector2 (29, -64);
								RectUIPanal.localScale = new Vector3 (1, 1, 1);
							} else if (numberList == 8) {
								RectUIPanal.anchoredPosition = new Vector2 (29, -146);
								RectUIPanal.localScale = new Vector3 (1, 1, 1);
							} else if (numberList == 9) {
								RectUIPanal.anchoredPosition = new Vector2 (29, -228);
								RectUIPanal.localScale = new Vector3 (1, 1, 1);
							} else {
								RectUIPanal.anchoredPosition = new Vector2 (190, -8000f);
							}
							Debug.Log ("i instat weaponUI");
							//Add Weapon in WeaponUI

							ObjUI.SetActive(true);
							ObjUI.GetComponent<WeaponUITest>().WhatisWeapon(other.tag,other.name);
							ObjUI.GetComponent<WeaponUITest>().whatnameobject = other.name;

							//Increase numberList
							numberList++;

						}
					}



					//If it's Grenade
					if (other.tag == "Grenade") {

						//Light
						if(other.GetComponent<LightItem>() != null)
						{
							// Grenade is another fixed-tag item. It takes the next free slot from
							// the shared counter like every list-based item.
							other.GetComponent<LightItem>().DoLight();
						}
						//Ui
						GameObject ObjUI = Instantiate (WeapinUIInstat);
						ObjUI.transform.SetParent (canvesWeapon.transform);
						RectUIPanal = ObjUI.GetComponent<RectTransform> ();

						//Set PositionWeaponUI to Same Weapon pick
						if (numberList == 0) {
							RectUIPanal.anchoredPosition = new Vector2 (250, 100);
							RectUIPanal.localScale = new Vector3 (1, 1, 1);
						} else if (numberList == 1) {
							RectUIPanal.anchoredPosition = new Vector2 (250, 18);
							RectUIPanal.localScale = new Vector3 (1, 1, 1);
						} else if (numberList == 2) {
							RectUIPanal.anchoredPosition = new Vector2 (250, -64);
							RectUIPanal.localScale = new Vector3 (1, 1, 1);
						} else if (numberList == 3) {
							RectUIPanal.anchoredPosition = new Vector2 (250, -146);
							RectUIPanal.localScale = new Vector3 (1, 1, 1);
						} else if (numberList == 4) {
							RectUIPanal.anchoredPosition = new Vector2 (250, -228);
							RectUIPanal.localScale = new Vector3 (1, 1, 1);
						} else if (numberList == 5) {
							RectUIPanal.anchoredPosition = new Vector2 (29, 100);
							RectUIPanal.localScale = new Vector3 (1, 1, 1);
						} else if (numberList == 6) {
							RectUIPanal.anchoredPosition = new Vector2 (29, 18);
							RectUIPanal.localScale = new Vector3 (1, 1, 1);
						} else if (numberList == 7) {
							RectUIPanal.anchoredPosition = new Vector2 (29, -64);
							RectUIPanal.localScale = new Vector3 (1, 1, 1);
						} else if (numberList == 8) {
							RectUIPanal.anchoredPosition = new Vector2 (29, -146);
							RectUIPanal.localScale = new Vector3 (1, 1, 1);
						} else if (numberList == 9) {
							RectUIPanal.anchoredPosition = new Vector2 (29, -228);
							RectUIPanal.localScale = new Vector3 (1, 1, 1);
						} else {
							RectUIPanal.anchoredPosition = new Vector2 (190, -8000f);
						}
						Debug.Log ("i instat weaponUI");

						//Add Weapon in WeaponUI

						ObjUI.SetActive(true);
						ObjUI.GetComponent<WeaponUITest>().WhatisWeapon(other.tag,other.name);
						ObjUI.GetComponent<WeaponUITest>().whatnameobject = other.name;

						//Increase numberList
						numberList++;
					}

					//WeaponUI or GetWeapon RPG
					if (other.tag == "RPG") {
						
						//Light
						if(other.GetComponent<LightItem>() != null)
						{
							// The RPG weapon is handled by its own fixed-tag branch rather than by
							// WeaponNowList, using the same slot sequence.
							other.GetComponent<LightItem>().DoLight();
						}
						//Ui
						GameObject ObjUI = Instantiate (WeapinUIInstat);
						ObjUI.transform.SetParent (canvesWeapon.transform);
						RectUIPanal = ObjUI.GetComponent<RectTransform> ();

						//Set PositionWeaponUI to Same Weapon pick
						if (numberList == 0) {
							RectUIPanal.anchoredPosition = new Vector2 (250, 100);
							RectUIPanal.localScale = new Vector3 (1, 1, 1);
						} else if (numberList == 1) {
							RectUIPanal.anchoredPosition = new Vector2 (250, 18);
							RectUIPanal.localScale = new Vector3 (1, 1, 1);
						} else if (numberList == 2) {
							RectUIPanal.anchoredPosition = new Vector2 (250, -64);
							RectUIPanal.localScale = new Vector3 (1, 1, 1);
						} else if (numberList == 3) {
							RectUIPanal.anchoredPosition = new Vector2 (250, -146);
							RectUIPanal.localScale = new Vector3 (1, 1, 1);
						} else if (numberList == 4) {
							RectUIPanal.anchoredPosition = new Vector2 (250, -228);
							RectUIPanal.localScale = new Vector3 (1, 1, 1);
						} else if (numberList == 5) {
							RectUIPanal.anchoredPosition = new Vector2 (29, 100);
							RectUIPanal.localScale = new Vector3 (1, 1, 1);
						} else if (numberList == 6) {
							RectUIPanal.anchoredPosition = new Vector2 (29, 18);
							RectUIPanal.localScale = new Vector3 (1, 1, 1);
						} else if (numberList == 7) {
							RectUIPanal.anchoredPosition = new Vector2 (29, -64);
							RectUIPanal.localScale = new Vector3 (1, 1, 1);
						} else if (numberList == 8) {
							RectUIPanal.anchoredPosition = new Vector2 (29, -146);
							RectUIPanal.localScale = new Vector3 (1, 1, 1);
						} else if (numberList == 9) {
							RectUIPanal.anchoredPosition = new Vector2 (29, -228);
							RectUIPanal.localScale = new Vector3 (1, 1, 1);
						} else {
							RectUIPanal.anchoredPosition = new Vector2 (190, -8000f);
						}
						Debug.Log ("i instat weaponUI");
						//Add Weapon in WeaponUI

						ObjUI.SetActive(true);
						ObjUI.GetComponent<WeaponUITest>().WhatisWeapon(other.tag,other.name);
						ObjUI.GetComponent<WeaponUITest>().whatnameobject = other.name;

						//Increase numberList
						numberList++;

					}
					//WeaponUI or GetAmmo RPG
					if (other.tag == "RPGGrenade") {
						
						//Light
						if(other.GetComponent<LightItem>() != null)
						{
							// RPGGrenade gets its own branch and entry. Picking up the launcher
							// and then this ammo fills two consecutive slots.
							other.GetComponent<LightItem>().DoLight();
						}
						//Ui
						GameObject ObjUI = Instantiate (WeapinUIInstat);
						ObjUI.transform.SetParent (canvesWeapon.transform);
						RectUIPanal = ObjUI.GetComponent<RectTransform> ();

						//Set PositionWeaponUI to Same Weapon pick
						if (numberList == 0) {
							RectUIPanal.anchoredPosition = new Vector2 (250, 100);
							RectUIPanal.localScale = new Vector3 (1, 1, 1);
						} else if (numberList == 1) {
							RectUIPanal.anchoredPosition = new Vector2 (250, 18);
							RectUIPanal.localScale = new Vector3 (1, 1, 1);
						} else if (numberList == 2) {
							RectUIPanal.anchoredPosition = new Vector2 (250, -64);
							RectUIPanal.localScale = new Vector3 (1, 1, 1);
						} else if (numberList == 3) {
							RectUIPanal.anchoredPosition = new Vector2 (250, -146);
							RectUIPanal.localScale = new Vector3 (1, 1, 1);
						} else if (numberList == 4) {
							RectUIPanal.anchoredPosition = new Vector2 (250, -228);
							RectUIPanal.localScale = new Vector3 (1, 1, 1);
						} else if (numberList == 5) {
							RectUIPanal.anchoredPosition = new Vector2 (29, 100);
							RectUIPanal.localScale = new Vector3 (1, 1, 1);
						} else if (numberList == 6) {
							RectUIPanal.anchoredPosition = new Vector2 (29, 18);
							RectUIPanal.localScale = new Vector3 (1, 1, 1);
						} else if (numberList == 7) {
							RectUIPanal.anchoredPosition = new Vector2 (29, -64);
							RectUIPanal.localScale = new Vector3 (1, 1, 1);
						} else if (numberList == 8) {
							RectUIPanal.anchoredPosition = new Vector2 (29, -146);
							RectUIPanal.localScale = new Vector3 (1, 1, 1);
						} else if (numberList == 9) {
							RectUIPanal.anchoredPosition = new Vector2 (29, -228);
							RectUIPanal.localScale = new Vector3 (1, 1, 1);
						} else {
							RectUIPanal.anchoredPosition = new Vector2 (190, -8000f);
						}
						Debug.Log ("i instat weaponUI");
						//Add Weapon in WeaponUI

						ObjUI.SetActive(true);
						ObjUI.GetComponent<WeaponUITest>().WhatisWeapon(other.tag,other.name);
						ObjUI.GetComponent<WeaponUITest>().whatnameobject = other.name;

						//Increase numberList
						numberList++;
					}


					//Blue
					if (other.tag == "BlueZone") {
						Debug.Log ("i'm fine i'm in blue :)");
						// Entering the BlueZone trigger clears IsOutBlueZone and resets
						// TimeOutBlueZone to 4. Nothing is read from the zone collider apart from
						// its tag.
						IsOutBlueZone = false;
						TimeOutBlueZone = 4;
					}












					//Weapon
					if (other.tag == "WeaponBox" ) {

						//Light
						if(other.GetComponent<LightItem>() != null)
						{
							other.GetComponent<LightItem>().DoLight();
						}


						// Only one of the two box icons is shown: the weapon icon is switched on
						// and the ammo icon off.
						AmmoUIImage.SetActive (false);
						WeaponUIImage.SetActive (true);
						WeaponBoxUIText.text = "Open Box";
						WeaponBoxUITextType.text = "Weapons Box";
						// NameBox receives the box's name, true for a weapon box, and the box's
						// world position split into x, y and z. The prompt object is activated
						// only after it has been filled.
						WeaponBoxUI.GetComponent<WeaponBoxUI> ().NameBox(other.name,true,other.transform.position.x,other.transform.position.y,other.transform.position.z);
						WeaponBoxUI.SetActive (true);
					}
					//Ammo
					if (other.tag == "AmmoBox" ) {

						//Light
						if(other.GetComponent<LightItem>() != null)
						{
							other.GetComponent<LightItem>().DoLight();
						}


						WeaponUIImage.SetActive (false);
						// The same WeaponBoxUI object serves both kinds of box. Here the icons are
						// swapped and false is passed to NameBox.
						AmmoUIImage.SetActive (true);
						WeaponBoxUIText.text = "Open Box";
						WeaponBoxUITextType.text = "Ammo Box";
						WeaponBoxUI.GetComponent<WeaponBoxUI> ().NameBox(other.name,false,other.transform.position.x,other.transform.position.y,other.transform.position.z);
						WeaponBoxUI.SetActive (true);
					}




				}

				//Helper 
				if (other.tag == "Hurt" && IsModeSquad && Health > 0 && IsHealingFriendNow == false && other.transform.parent.GetComponent<PlayerSettingScriptNow> ().Health > -.5f && other.transform.parent.name != photonView.owner.NickName && other.transform.parent.tag == transform.tag) {
					// This is reached only in squad mode, while alive and not already healing. The
					// Hurt collider's parent must hold a PlayerSettingScriptNow with Health above
					// -0.5, must not be named after this owner's nickname, and must carry the same
					// tag as this player. The chained parent lookups mean a Hurt collider without
					// such a parent throws here. The parent's name is stored for the later help
					// action.
					HelpUIImage.SetActive (true);
					namefriendtohelphim = other.transform.parent.name;
				}

				//DoorOpen
				if (other.tag == "Door") {
					// When GetStateDoor returns true the prompt reads Close Door, and when it
					// returns false it reads Open Door. Both cases pass the door's name to
					// DoorStateUI before showing it.
					if (other.GetComponent<DoorScript> ().GetStateDoor ()) {
						DoorStateText.text = "Close Door";
						DoorStateUI.GetComponent<DoorStateUI> ().NameDoor (other.name);
						DoorStateUI.SetActive (true);
					} else {
						DoorStateText.text = "Open Door";
						DoorStateUI.GetComponent<DoorStateUI> ().NameDoor (other.name);
						DoorStateUI.SetActive (true);
					}
				}



				//ZipLine 
				if (other.tag == "ZipPoint" && IsZipLineMode == false) {
					// CheckIfNotZip is scheduled one second later through Unity's Invoke, which
					// looks the method up by name, so renaming that method silently stops the
					// call. IsZipLineMode, set true at the end of this branch, keeps later
					// ZipPoint contacts out of it while it stays true.
					Invoke ("CheckIfNotZip", 1);
					Debug.Log ("Yes It's ZipPoint!");
					// StartZipLine keeps the start point's Transform, and the player is snapped to
					// its current position. For the end point, only its position at this moment is
					// stored as a Vector3.
					StartZipLine = other.GetComponent<ZipPointASc> ().StartPointA.transform; 
					transform.position = StartZipLine.position;
					EndZipLine = other.GetComponent<ZipPointASc> ().ZipLineTarget.transform.position; 
					if (IsSpeeeeedMoving) {
						SpeeeeedMoving ();
					}

					//ZipLineDanceMoving
					animator.SetFloat("Speed_f", 0f);
					// Speed_f and leftright are both set to 0, so walking and strafing values do
					// not carry over onto the zip line. The RPC that follows sends ChangeClothees
					// to all clients with this owner's nickname and the values 0 and 4, through
					// the PhotonView on this same object.
					animator.SetFloat("leftright", 0f);

					//UnEquip Alt
					GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().RPC("ChangeClothees",PhotonTargets.All,new object[] {photonView.owner.NickName, 0, 4});
					//Select Zip
					IsZipLineMode = true;
				}
						
						
			}
        }
    }
}
