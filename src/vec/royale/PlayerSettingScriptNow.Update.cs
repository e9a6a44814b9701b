/*
 * Drives one networked player's frame-by-frame behaviour. Held action flags (auto aim, rocket,
 * grenade, two melee inputs, two fire inputs, axe) become camera or hand raycasts, locally
 * predicted knockdown and kill announcements, and Photon RPCs that apply damage, effects and prop
 * destruction on the clients. The action sections clear shared gate flags such as NextFire,
 * NextFire2, IsStarFightHand and ReloadStart, and the owner-only timer block further down re-arms
 * them, so every cooldown depends on the top-to-bottom order inside Update. The empty-magazine and
 * reload paths in the fire sections return from Update, which skips every later section for that
 * frame. The last section runs the one-time plane boarding setup, the in-plane and gliding states,
 * and a one-shot landing handler, stepped by onceforPlane, IminPlane, IjumpedAndImInAir and
 * Iminearth.
 */
using System;
using Photon;
using UnityEngine;
using UnityEngine.UI;

namespace vec.royale
{
    public partial class PlayerSettingScriptNow : PunBehaviour, IPunObservable
    {
        /// <summary>
        /// Runs once per frame on every copy of this component. Only the block guarded by
        /// photonView.isMine is limited to the owning client, so the action sections and the plane
        /// section run on any copy where their flags are set. The sections rely on their order:
        /// auto fire can set FireAxis before the fire section reads it in the same frame, the
        /// grenade release branch runs before the hold countdown, and the landing flag raised while
        /// gliding is handled further down in that same frame.
        /// </summary>
        private void Update()
        {
            #region FixNames
            // An object whose name still contains the marker text is renamed to its owner's
            // nickname. The rest of this method identifies victims by transform.name, both in the
            // kill-feed RPCs and in the IsKnockoutBefore and IsKillBefo comparisons, so two
            // objects that both still carried the marker would compare as the same victim. After
            // the rename the check stops matching, unless the nickname itself contains the marker,
            // so the rename and its log line happen once per object.
            if (gameObject.name.Contains("testOK24Test"))
            {
                gameObject.name = gameObject.GetComponent<PhotonView>().owner.NickName;
                // NameObject gets the same nickname, so the field and the object name agree after
                // the rename.
                NameObject = gameObject.GetComponent<PhotonView>().owner.NickName;
                Debug.Log("*******I Changed Name Player******");
            }
           
            #endregion 

            #region Auto Fire

            // Auto fire only sets FireAxis and turns the reticle red. The shooting itself happens
            // in the fire section further down in this same frame, which reads FireAxis after this
            // block. At least one weapon slot must be flagged available. Nothing in this block
            // sets FireAxis back to false when the crosshair leaves a target. The reticle returns
            // to white only in the fire section's release branch, once FireAxis is false.
            if (IsAutoFire)
            {
                if(Is1Avalibe || Is2Avalibe)
                {
                    RaycastHit hit;
                    Vector3 position = Camera.main.transform.position;
                    Vector3 forward = Camera.main.transform.forward;
                    // The aim ray starts at the main camera and runs along its forward axis for
                    // rang units, the same origin, direction and range the fire section uses, so
                    // auto fire triggers on what a real shot would hit first. A miss, or a hit on
                    // anything other than a player or a bot, leaves FireAxis as it was.
                    if (Physics.Raycast(position, forward, out hit, rang))
                    {
                        PlayerSettingScriptNow player = hit.transform.GetComponent<PlayerSettingScriptNow>();
                        TakeAI bot = hit.transform.GetComponent<TakeAI>();
                        if (player != null)
                        {
                            // In squad mode a player counts as a target only when its tag differs
                            // from this object's tag, so the GameObject tag carries team
                            // membership and teammates leave FireAxis unchanged. Outside squad
                            // mode any player hit by the ray counts, with no tag check at all.
                            if(IsModeSquad)
                            {
                                if(player.transform.tag != this.tag)
                                {
                                    FireAxis = true;
                                    // A red reticle marks that auto fire has locked on. Color32
                                    // uses 0 to 255 channels, so this is opaque pure red.
                                    GunPoint.GetComponent<Image>().color = new Color32(255, 0, 0, 255);
                                }
                            }
                            else
                            {
                                FireAxis = true;
                                GunPoint.GetComponent<Image>().color = new Color32(255, 0, 0, 255);
                            }
                        }
                        else if(bot != null)
                        {
                            // Bots carry a TakeAI component and count as targets here with no
                            // squad or tag check, so in squad mode a bot trips auto fire even
                            // where a same-tag player would not.
                            FireAxis = true;
                            GunPoint.GetComponent<Image>().color = new Color32(255, 0, 0, 255);
                        }
                    }
                }
               
            }
            #endregion

            #region RPG
            // The rocket launcher fires on a held flag but is rate-limited by Time.time deadlines
            // rather than a per-frame counter.
            if (RPGAxis)
            {
                // NextTimeForFire is a Time.time deadline. Until the clock passes it, holding
                // RPGAxis does nothing.
                if (Time.time >= NextTimeForFire)
                {
                    // The next deadline is one period ahead of now, where the period is 1 divided
                    // by FireRateRPG. With FireRateRPG 0.5 the gap is 2 seconds; with 2 it is 0.5
                    // seconds. The deadline moves before the ammo and control checks, so a press
                    // with no rockets or without control still starts a new wait. A FireRateRPG of
                    // zero gives an infinite period under float division, so the deadline would
                    // never pass again.
                    NextTimeForFire = Time.time + 1f / FireRateRPG;
                    // A rocket is spent only when RPGCounter is positive and the player has
                    // control. Iscontrol is cleared during plane boarding and set again when a
                    // medicine drink completes, both further down.
                    if (RPGCounter > 0 && Iscontrol)
                    {
                        IShootRPGNow = true;
                        // IShootRPGNow stays true for 2 seconds, until the delayed DisIShootRPGNow
                        // call. Invoke resolves that method by its string name, so renaming the
                        // method stops the callback without a compile error.
                        Invoke("DisIShootRPGNow", 2f);
                        RaycastHit hit;
                        Vector3 position = Camera.main.transform.position;
                        Vector3 forward = Camera.main.transform.forward;
                        // The rocket ray uses a fixed 5000-unit range instead of rang, so rockets
                        // register hits farther away than bullets do. A miss sends no RPC, yet the
                        // rocket is still consumed below.
                        if (Physics.Raycast(position, forward, out hit, 5000f))
                        {
                            if (fxManeger != null)
                            {
                                // The explosion is not simulated here. The hit point and the
                                // shooter's nickname go to every client, this one included,
                                // through the effects manager's PhotonView. If fxManeger is
                                // missing nothing is sent, but the rocket is still spent.
                                fxManeger.GetComponent<PhotonView>().RPC("FireRPG", PhotonTargets.All, new object[]
                                    {
                                            hit.point,
                                            this.photonView.owner.NickName
                                    });
                            }
                        }
                        // The counter and its label update on every attempt that passed the checks
                        // above, hit or miss, and the visible rocket model is hidden right away.
                        RPGCounter--;
                        RPGCounterText.text = RPGCounter + "";
                        BulletRPG.SetActive(false);
                        // The rocket model comes back after 0.8 seconds only while rounds remain,
                        // so after the last rocket the launcher keeps looking empty.
                        if (RPGCounter > 0)
                        {
                            Invoke("ReturnBulletRPG", 0.8f);
                        }
                    }
                }
            }

            #endregion

            #region Grendle

            // Holding the grenade input, with control and at least one grenade, starts the throw
            // animation, places the aiming line for the current stance and arms IsFiring6. This
            // repeats on every frame of the hold, so the line follows stance changes while the
            // player keeps holding.
            if (GrendAxis)
            {
                if (Iscontrol)
                {
                    if (GrendleCounter > 0)
                    {
                        animator.SetBool("Throw Grenade", true);
                        // Stances are checked in the order standing, crouching, prone. If none of
                        // the three flags is set, the line is shown without a WhereLine call and
                        // keeps whatever placement it had before.
                        if (IsStanding)
                        {
                            LineForGrendle.GetComponent<Linegrandletarget>().WhereLine("Standing");
                        }
                        else if (IsCroshing)
                        {
                            LineForGrendle.GetComponent<Linegrandletarget>().WhereLine("Chrosing");
                        }
                        else if (IsProno)
                        {
                            LineForGrendle.GetComponent<Linegrandletarget>().WhereLine("Prono");
                        }
                        LineForGrendle.SetActive(true);
                        // IsFiring6 is the flag the release branch and the cook countdown below
                        // both read; it stays true for the whole hold.
                        IsFiring6 = true;
                    }
                }
            }
            else
            {

                // Releasing the input throws only when a hold was armed and the countdown has not
                // already thrown. ModesPlayer and CountGrendle run at once, while TossGrendleeo
                // runs half a second later through Invoke.
                if (IsFiring6 && !dontGrendle)
                {
                    Invoke("TossGrendleeo", 0.5f);
                    #region ModesPlayerr
                    ModesPlayer("NoGrendle");
                    #endregion
                    CountGrendle();
                }
                // Both flags are cleared on every frame the input is up, so dontGrendle lasts only
                // until the first frame after release and the next press starts fresh. Because
                // this branch runs before the countdown check below, the countdown never ticks on
                // a frame where the input is up.
                IsFiring6 = false;
                dontGrendle = false;

            }
            // While a throw is armed the grenade cooks: CounterGrendle counts down and the label
            // shows whole seconds. If it reaches zero before release, the grenade is thrown from
            // here instead of from the release branch.
            if (IsFiring6)
            {
                // The timeout path reads the stance anchors, sends the throw to every client and
                // tears down the aiming state, all in one frame.
                if (CounterGrendle <= 0f)
                {
                    // dontGrendle stops the release branch from throwing a second grenade when the
                    // player lets go after this forced throw; that branch clears it again.
                    dontGrendle = true;
                    // The spawn point comes from one of three anchor objects chosen by stance,
                    // plus that anchor's yaw. If no stance flag is set, trax, tray, traz and
                    // transAngel keep the values from the previous forced throw.
                    if (IsStanding)
                    {
                        trax = GrandLoca_Standing.transform.position.x;
                        tray = GrandLoca_Standing.transform.position.y;
                        traz = GrandLoca_Standing.transform.position.z;
                        transAngel = GrandLoca_Standing.transform.eulerAngles.y;
                    }
                    else if (IsCroshing)
                    {
                        trax = GrandLoca_Chrosing.transform.position.x;
                        tray = GrandLoca_Chrosing.transform.position.y;
                        traz = GrandLoca_Chrosing.transform.position.z;
                        transAngel = GrandLoca_Chrosing.transform.eulerAngles.y;
                    }
                    else if (IsProno)
                    {
                        trax = GrandLoca_Prono.transform.position.x;
                        tray = GrandLoca_Prono.transform.position.y;
                        traz = GrandLoca_Prono.transform.position.z;
                        transAngel = GrandLoca_Prono.transform.eulerAngles.y;
                    }
                    // The camera's pitch goes out alongside the yaw, so receiving clients get both
                    // angles of the throw direction.
                    cameraAngel = Camera.main.transform.eulerAngles.x;
                    // GrendleStart goes through this object's own PhotonView to every client
                    // including this one, with six floats: x, y and z of the anchor, its yaw, the
                    // camera pitch and a trailing 0.
                    this.GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().RPC("GrendleStart", PhotonTargets.All, new object[]{
                                    trax,tray,traz,transAngel,cameraAngel,0f
                                      });
                    CountGrendle();
                    LineForGrendle.SetActive(false);
                    animator.SetBool("Throw Grenade", false);
                    if (IsStanding)
                    {
                        // Only the standing stance resets the animator's State integer to 0;
                        // crouching and prone keep their state after a forced throw.
                        animator.SetInteger("State", 0);
                    }
                    // SwitchWeaponHand goes to every client with the owner's nickname and a fixed
                    // integer argument.
                    this.GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().RPC("SwitchWeaponHand", PhotonTargets.All, new object[]{
                                                this.photonView.owner.NickName,200
                                            });
                    countdown.text = "";
                    // The cook timer is reset to 5 on this timeout path. The release path above
                    // does not reset CounterGrendle.
                    CounterGrendle = 5f;
                    IsFiring6 = false;
                }
                else
                {
                    // The label casts to int, which truncates toward zero: 4.7 seconds left shows
                    // 4, and any time between 0 and 1 shows 0 before the throw fires.
                    CounterGrendle -= Time.deltaTime;
                    countdown.text = (int)CounterGrendle + "";
                }
            }
            #endregion

            #region hand

            // First melee input: a short ray from the hand object, gated by IsStarFightHand so a
            // swing lands at most once per cooldown. The owner-only timer block re-arms
            // IsStarFightHand 1 second after it is cleared.
            if (HandAxis)
            {
                if(Iscontrol)
                {
                    if(IsStarFightHand)
                    {
                        animator.SetBool("Fire", true);
                        IsFiring1 = true;
                        RaycastHit hit;
                        // The melee ray starts at ShootByHandObject and follows that object's own
                        // forward axis, not the camera's, with a 3-unit reach. The second melee
                        // input uses 2 units and the axe uses 5.
                        if (Physics.Raycast(ShootByHandObject.transform.position,
                            ShootByHandObject.transform.forward, out hit, 3f))
                        {
                            // Any hit object with an EfBlood component plays its blood effect,
                            // whatever else it turns out to be.
                            EfBlood blood = hit.transform.GetComponent<EfBlood>();
                            if (blood != null)
                            {
                                blood.BloodNow();
                            }
                            Debug.Log("I Shooted : " + hit.transform.name);
                            PlayerSettingScriptNow player = hit.transform.GetComponent<PlayerSettingScriptNow>();
                            if (player != null)
                            {
                                // A hit player without a PhotonView only produces a log line. No
                                // damage or announcement is sent, since every later step needs
                                // that view for its RPC.
                                if (player.GetComponent<PhotonView>() == null)
                                {
                                    Debug.Log("WTF?!");
                                }
                                else if (!IsModeSquad)
                                {
                                    // The hit angle runs around world up from the direction toward
                                    // the attacker to the victim's facing, then is moved from the
                                    // signed range into 0 to 360. An attacker straight in front of
                                    // the victim gives 0, and one straight behind gives 180. With
                                    // the victim facing +z and the attacker on its +x side,
                                    // SignedAngle returns -90, stored as 270. The angle travels
                                    // with the damage RPC.
                                    Vector3 from = this.transform.position - player.transform.position;
                                    Vector3 to = player.transform.forward;
                                    float angle = Vector3.SignedAngle(from, to, Vector3.up);
                                    if (angle < 0)
                                    {
                                        angle += 360;
                                    }
                                    // Knockdown or kill is predicted locally from the victim's
                                    // current Health minus this player's damagee, before the
                                    // damage RPC goes out. A result at or below 0 but above -0.5
                                    // is a knockdown; -0.5 or lower is a kill. With damagee 0.5:
                                    // Health 0.3 gives -0.2, a knockdown; Health -0.2 on a downed
                                    // player gives -0.7, a kill; Health 0.6 gives 0.1, so only
                                    // damage is sent.
                                    if (player.Health - this.damagee <= 0f)
                                    {
                                        if ((player.Health - this.damagee) > -0.5f)
                                        {
                                            // IsKnockoutBefore holds the name of the last player
                                            // this client knocked down, so repeated hits on the
                                            // same downed target do not announce twice. Only the
                                            // most recent name is kept: knocking down someone else
                                            // in between lets the first name be announced again.
                                            if (IsKnockoutBefore != player.transform.name)
                                            {
                                                Debug.Log("You Knocked Down : " + player.transform.name);
                                                // The kill feed goes to the other clients only, with
                                                // false marking a knockdown. This client shows its
                                                // own banner locally right below instead of waiting
                                                // for an RPC.
                                                fxManeger.GetComponent<PhotonView>().RPC("OneKillOneOrKnock", PhotonTargets.Others, this.photonView.owner.NickName, player.transform.name,false);
                                                IsKnockoutBefore = player.transform.name;
                                                // The banner uses a converted copy of the name
                                                // returned by the helper call, while the RPC and the
                                                // dedupe field carry the raw transform name.
                                                string fixedText = ArabicFixerTool.FixLine(player.transform.name);
                                                TextElitmedKnockDown.text = "YOU<color=#FF5656FF> KNOCK DOWN </color>" + fixedText;
                                                ElitmedKnockDown.SetActive(true);
                                                // StopKnoDown hides the knockdown banner after 3
                                                // seconds. A second knockdown inside that window
                                                // rewrites the text and schedules another hide.
                                                Invoke("StopKnoDown", 3f);
                                            }
                                        }
                                        else
                                        {
                                            if (IsKillBefo != player.transform.name)
                                            {
                                                // A new kill adds one to numberKiller and 10 to
                                                // myScoreeer. IsKillBefo stops a repeat for the same
                                                // victim name, which matters because a downed
                                                // victim's falling Health keeps the kill condition
                                                // true on every further hit.
                                                numberKiller++;
                                                myScoreeer += 10;
                                                Debug.Log("You Killed : " + player.transform.name);
                                                fxManeger.GetComponent<PhotonView>().RPC("OneKillOneOrKnock", PhotonTargets.Others, this.photonView.owner.NickName, player.transform.name, true);
                                                IsKillBefo = player.transform.name;
                                                // The countdown label's font size is set to 50, and
                                                // LastELIMINATED is set just before ShowELIMINATED
                                                // is scheduled 1.2 seconds out.
                                                countdown.fontSize = 50;
                                                string fixedText = ArabicFixerTool.FixLine(player.transform.name);
                                                LastELIMINATED = fixedText;
                                                Invoke("ShowELIMINATED", 1.2f);
                                                // NameKiller goes through the victim's own
                                                // PhotonView to every client with this owner's
                                                // nickname, so every copy of the victim receives the
                                                // killer's name.
                                                player.GetComponent<PhotonView>().RPC("NameKiller", PhotonTargets.All, this.photonView.owner.NickName);
                                            }
                                        }
                                    }
                                    // Damage is sent on every qualifying hit, whether or not a
                                    // knockdown or kill was announced. AllBuffered makes Photon
                                    // store the call and replay it to players who join later; the
                                    // damage value and the 0 to 360 angle travel together.
                                    player.GetComponent<PhotonView>().RPC("TakeDamagee", PhotonTargets.AllBuffered, damagee, angle);
                                    Debug.Log("this is Enemy!!!");
                                }
									else if (player.transform.tag != this.tag)
                                    {
                                    // Squad mode runs the same angle, announcement and damage
                                    // steps, but only for a player whose tag differs. A same-tag
                                    // teammate hit by the ray gets nothing, and because props are
                                    // checked only in the non-player branch, nothing else is done
                                    // for that hit either.
                                    Vector3 from = this.transform.position - player.transform.position;
                                    Vector3 to = player.transform.forward;
                                    float angle = Vector3.SignedAngle(from, to, Vector3.up);
                                    if (angle < 0)
                                    {
                                        angle += 360;
                                    }
                                    if (player.Health - this.damagee <= 0f)
                                    {
                                        if ((player.Health - this.damagee) > -0.5f)
                                        {
                                            if (IsKnockoutBefore != player.transform.name)
                                            {
                                                Debug.Log("You Knocked Down : " + player.transform.name);
                                                fxManeger.GetComponent<PhotonView>().RPC("OneKillOneOrKnock", PhotonTargets.Others, this.photonView.owner.NickName, player.transform.name, false);
                                                IsKnockoutBefore = player.transform.name;
                                                string fixedText = ArabicFixerTool.FixLine(player.transform.name);
                                                TextElitmedKnockDown.text = "YOU<color=#FF5656FF> KNOCK DOWN </color>" + fixedText;
                                                ElitmedKnockDown.SetActive(true);
                                                Invoke("StopKnoDown", 3f);
                                            }
                                        }
                                        else
                                        {
                                            if (IsKillBefo != player.transform.name)
                                            {
                                                numberKiller++;
                                                myScoreeer += 10;
                                                Debug.Log("You Killed : " + player.transform.name);
                                                fxManeger.GetComponent<PhotonView>().RPC("OneKillOneOrKnock", PhotonTargets.Others, this.photonView.owner.NickName, player.transform.name, true);
                                                IsKillBefo = player.transform.name;
                                                countdown.fontSize = 50;
                                                string fixedText = ArabicFixerTool.FixLine(player.transform.name);
                                                LastELIMINATED = fixedText;
                                                Invoke("ShowELIMINATED", 1.2f);
                                                player.GetComponent<PhotonView>().RPC("NameKiller", PhotonTargets.All, this.photonView.owner.NickName);
                                            }
                                        }
                                    }
                                    player.GetComponent<PhotonView>().RPC("TakeDamagee", PhotonTargets.AllBuffered, damagee, angle);
                                    Debug.Log("this is Enemy!!!");
                                }
                            }
                            else
                            {
                                // A hit object that is not a player may be a bot. Bots use their
                                // own TakeAI.Health with the same 0 and -0.5 thresholds.
                                TakeAI bot = hit.transform.GetComponent<TakeAI>();
                                if (bot != null)
                                {
                                    
                                    if(bot.Health - damagee <= 0f)
                                    {
                                        // In this melee block a bot knockdown is neither checked
                                        // against nor recorded in IsKnockoutBefore, so every
                                        // qualifying hit on a downed bot repeats the kill-feed RPC
                                        // and the banner. Bot kills still go through IsKillBefo,
                                        // and bots get no NameKiller RPC.
                                        if(bot.Health - damagee > -0.5)
                                        {
                                            Debug.Log("You Knocked Down : " + bot.transform.name);
                                            fxManeger.GetComponent<PhotonView>().RPC("OneKillOneOrKnock", PhotonTargets.Others, this.photonView.owner.NickName, bot.transform.name, false);
                                            string fixedText = ArabicFixerTool.FixLine(bot.transform.name);
                                            TextElitmedKnockDown.text = "YOU<color=#FF5656FF> KNOCK DOWN </color>" + fixedText;
                                            ElitmedKnockDown.SetActive(true);
                                            Invoke("StopKnoDown", 3f);
                                        }
                                        else if (IsKillBefo != bot.transform.name)
                                        {
                                            Debug.Log("You Killed : " + bot.transform.name);
                                            IsKillBefo = bot.transform.name;
                                            fxManeger.GetComponent<PhotonView>().RPC("OneKillOneOrKnock", PhotonTargets.Others, this.photonView.owner.NickName, bot.transform.name, true);
                                            countdown.fontSize = 50;
                                            string fixedText = ArabicFixerTool.FixLine(bot.transform.name);
                                            LastELIMINATED = fixedText;
                                            Invoke("ShowELIMINATED", 1.2f);
                                            numberKiller++;
                                            myScoreeer += 10;
                                        }
                                       
                                    }
                                    // Bot damage goes through the bot's PhotonView as a buffered
                                    // RPC carrying only the damage value, with no hit angle.
                                    bot.GetComponent<PhotonView>().RPC("TakeDamageAI", PhotonTargets.AllBuffered, damagee);
                                }
                                // Props are looked up even after a bot was handled, so one object
                                // can be both. DamProp is tried first, and DamagePropTwo only when
                                // there is no DamProp.
                                DamProp prop = hit.transform.GetComponent<DamProp>();
                                if (prop != null)
                                {
                                    // The hand particle effect is scheduled 0.4 seconds out for
                                    // any prop hit, broken or not.
                                    Invoke("HandParticleSystem", 0.4f);
                                    // Each hit deals a fixed 0.1 to the prop. A true return is
                                    // treated as the prop breaking: it is destroyed here, the
                                    // wood-break clip plays at its position, and the other clients
                                    // are told by object name with the label Forward.
                                    if (prop.GetDamage(0.1f))
                                    {
                                        prop.DestoryThis();
                                        AudioSource.PlayClipAtPoint(BoomWood, prop.transform.position);
                                        this.GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().
                                            RPC("DestoryProp", PhotonTargets.Others, hit.transform.name, "Forward");
                                    }
                                }
                                else
                                {
                                    DamagePropTwo propPart = hit.transform.GetComponent<DamagePropTwo>();
                                    if (propPart != null)
                                    {
                                        Invoke("HandParticleSystem", 0.4f);
                                        if (propPart.MathDamage(0.1f))
                                        {
                                            // NameObject is called once before destruction and
                                            // again for the RPC argument. The second call's return
                                            // value is the name sent, with the label Up.
                                            propPart.NameObject();
                                            propPart.Destorythis();
                                            AudioSource.PlayClipAtPoint(BoomWood, propPart.transform.position);
                                            this.GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().
                                                RPC("DestoryProp", PhotonTargets.Others, propPart.NameObject(), "Up");
                                        }
                                    }
                                   
                                }
                            }
                        }
                        // The cooldown flag is cleared after every swing that passed the checks,
                        // hit or miss, so the next swing waits for the timer block to re-arm it.
                        IsStarFightHand = false;
                    }
                }
            }
            else if (IsFiring1)
            {
                // Releasing the input stops the Fire animation once. IsFiring1 keeps this from
                // running on every idle frame.
                animator.SetBool("Fire", false);
                IsFiring1 = false;
            }
            #endregion

            #region hand2

            // Second melee input. It follows the first one's flow, except for a 2-unit reach, its
            // own IsFiring2 flag, and an extra delayed blood particle when the ray hits a player
            // with a PhotonView. It shares IsStarFightHand with the first melee input and the axe,
            // so when several are held only the first section reached in this method swings in a
            // given cooldown.
            if (HandAxis2)
            {
                if (Iscontrol)
                {
                    if (IsStarFightHand)
                    {
                        animator.SetBool("Fire", true);
                        IsFiring2 = true;
                        RaycastHit hit;
                        if (Physics.Raycast(ShootByHandObject.transform.position,
                            ShootByHandObject.transform.forward, out hit, 2f))
                        {
                            EfBlood blood = hit.transform.GetComponent<EfBlood>();
                            if (blood != null)
                            {
                                blood.BloodNow();
                            }
                            Debug.Log("I Shooted : " + hit.transform.name);
                            PlayerSettingScriptNow player = hit.transform.GetComponent<PlayerSettingScriptNow>();
                            if (player != null)
                            {
                                if (player.GetComponent<PhotonView>() == null)
                                {
                                    Debug.Log("WTF?!");
                                }
                                else
                                {
                                    // bbloodHandParticleSystem is scheduled for any player with a
                                    // view, including a same-tag teammate in squad mode who takes
                                    // no damage.
                                    Invoke("bbloodHandParticleSystem", 0.4f);
                                    if (!IsModeSquad)
                                    {
                                        Vector3 from = this.transform.position - player.transform.position;
                                        Vector3 to = player.transform.forward;
                                        float angle = Vector3.SignedAngle(from, to, Vector3.up);
                                        if (angle < 0)
                                        {
                                            angle += 360;
                                        }
                                        if (player.Health - this.damagee <= 0f)
                                        {
                                            if ((player.Health - this.damagee) > -0.5f)
                                            {
                                                if (IsKnockoutBefore != player.transform.name)
                                                {
                                                    Debug.Log("You Knocked Down : " + player.transform.name);
                                                    fxManeger.GetComponent<PhotonView>().RPC("OneKillOneOrKnock", PhotonTargets.Others, this.photonView.owner.NickName, player.transform.name, false);
                                                    IsKnockoutBefore = player.transform.name;
                                                    string fixedText = ArabicFixerTool.FixLine(player.transform.name);
                                                    TextElitmedKnockDown.text = "YOU<color=#FF5656FF> KNOCK DOWN </color>" + fixedText;
                                                    ElitmedKnockDown.SetActive(true);
                                                    Invoke("StopKnoDown", 3f);
                                                }
                                            }
                                            else
                                            {
                                                if (IsKillBefo != player.transform.name)
                                                {
                                                    numberKiller++;
                                                    myScoreeer += 10;
                                                    Debug.Log("You Killed : " + player.transform.name);
                                                    fxManeger.GetComponent<PhotonView>().RPC("OneKillOneOrKnock", 
                                                        PhotonTargets.Others, this.photonView.owner.NickName, player.transform.name, true);
                                                    IsKillBefo = player.transform.name;
                                                    countdown.fontSize = 50;
                                                    string fixedText = ArabicFixerTool.FixLine(player.transform.name);
                                                    LastELIMINATED = fixedText;
                                                    Invoke("ShowELIMINATED", 1.2f);
                                                    player.GetComponent<PhotonView>().RPC("NameKiller", PhotonTargets.All, this.photonView.owner.NickName);
                                                }
                                            }
                                        }
                                        // As in the first melee block, the buffered damage RPC
                                        // goes out on every qualifying hit, announced or not.
                                        player.GetComponent<PhotonView>().RPC("TakeDamagee", PhotonTargets.AllBuffered, damagee, angle);
                                        Debug.Log("this is Enemy!!!");
                                    }
									else if (player.transform.tag != this.tag)
                                    {
                                        Vector3 from = this.transform.position - player.transform.position;
                                        Vector3 to = player.transform.forward;
                                        float angle = Vector3.SignedAngle(from, to, Vector3.up);
                                        if (angle < 0)
                                        {
                                            angle += 360;
                                        }
                                        if (player.Health - this.damagee <= 0f)
                                        {
                                            if ((player.Health - this.damagee) > -0.5f)
                                            {
                                                if (IsKnockoutBefore != player.transform.name)
                                                {
                                                    Debug.Log("You Knocked Down : " + player.transform.name);
                                                    fxManeger.GetComponent<PhotonView>().RPC("OneKillOneOrKnock", PhotonTargets.Others, this.photonView.owner.NickName, player.transform.name, false);
                                                    IsKnockoutBefore = player.transform.name;
                                                    string fixedText = ArabicFixerTool.FixLine(player.transform.name);
                                                    TextElitmedKnockDown.text = "YOU<color=#FF5656FF> KNOCK DOWN </color>" + fixedText;
                                                    ElitmedKnockDown.SetActive(true);
                                                    Invoke("StopKnoDown", 3f);
                                                }
                                            }
                                            else
                                            {
                                                if (IsKillBefo != player.transform.name)
                                                {
                                                    numberKiller++;
                                                    myScoreeer += 10;
                                                    Debug.Log("You Killed : " + player.transform.name);
                                                    fxManeger.GetComponent<PhotonView>().RPC("OneKillOneOrKnock", 
                                                        PhotonTargets.Others, this.photonView.owner.NickName, player.transform.name, true);
                                                    IsKillBefo = player.transform.name;
                                                    countdown.fontSize = 50;
                                                    string fixedText = ArabicFixerTool.FixLine(player.transform.name);
                                                    LastELIMINATED = fixedText;
                                                    Invoke("ShowELIMINATED", 1.2f);
                                                    player.GetComponent<PhotonView>().RPC("NameKiller", PhotonTargets.All, this.photonView.owner.NickName);
                                                }
                                            }
                                        }
                                        player.GetComponent<PhotonView>().RPC("TakeDamagee", PhotonTargets.AllBuffered, damagee, angle);
                                        Debug.Log("this is Enemy!!!");
                                    }
                                }
                            }
                            else
                            {
                                TakeAI bot = hit.transform.GetComponent<TakeAI>();
                                if (bot != null)
                                {

                                    if (bot.Health - damagee <= 0f)
                                    {
                                        // As in the first melee block, bot knockdowns here are not
                                        // recorded in IsKnockoutBefore, so every qualifying hit on
                                        // a downed bot repeats the announcement.
                                        if (bot.Health - damagee > -0.5)
                                        {
                                            Debug.Log("You Knocked Down : " + bot.transform.name);
                                            fxManeger.GetComponent<PhotonView>().RPC("OneKillOneOrKnock", PhotonTargets.Others, this.photonView.owner.NickName, bot.transform.name, false);
                                            string fixedText = ArabicFixerTool.FixLine(bot.transform.name);
                                            TextElitmedKnockDown.text = "YOU<color=#FF5656FF> KNOCK DOWN </color>" + fixedText;
                                            ElitmedKnockDown.SetActive(true);
                                            Invoke("StopKnoDown", 3f);
                                        }
                                        else if (IsKillBefo != bot.transform.name)
                                        {
                                            Debug.Log("You Killed : " + bot.transform.name);
                                            IsKillBefo = bot.transform.name;
                                            fxManeger.GetComponent<PhotonView>().RPC("OneKillOneOrKnock", PhotonTargets.Others, this.photonView.owner.NickName, bot.transform.name, true);
                                            countdown.fontSize = 50;
                                            string fixedText = ArabicFixerTool.FixLine(bot.transform.name);
                                            LastELIMINATED = fixedText;
                                            Invoke("ShowELIMINATED", 1.2f);
                                            numberKiller++;
                                            myScoreeer += 10;
                                        }
                                       
                                    }
                                    bot.GetComponent<PhotonView>().RPC("TakeDamageAI", PhotonTargets.AllBuffered, damagee);
                                }
                                // Prop handling matches the first melee block: DamProp first,
                                // DamagePropTwo only when there is no DamProp, 0.1 per hit, and a
                                // hand particle at 0.4 seconds.
                                DamProp prop = hit.transform.GetComponent<DamProp>();
                                if (prop != null)
                                {
                                    Invoke("HandParticleSystem", 0.4f);
                                    if (prop.GetDamage(0.1f))
                                    {
                                        prop.DestoryThis();
                                        AudioSource.PlayClipAtPoint(BoomWood, prop.transform.position);
                                        this.GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().
                                            RPC("DestoryProp", PhotonTargets.Others, hit.transform.name, "Forward");
                                    }
                                }
                                else
                                {
                                    DamagePropTwo propPart = hit.transform.GetComponent<DamagePropTwo>();
                                    if (propPart != null)
                                    {
                                        Invoke("HandParticleSystem", 0.4f);
                                        if (propPart.MathDamage(0.1f))
                                        {
                                            propPart.NameObject();
                                            propPart.Destorythis();
                                            AudioSource.PlayClipAtPoint(BoomWood, propPart.transform.position);
                                            this.GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().
                                                RPC("DestoryProp", PhotonTargets.Others, propPart.NameObject(), "Up");
                                        }
                                    }
                                   
                                }
                            }
                        }
                        // Clearing IsStarFightHand here starts the shared 1-second melee cooldown.
                        IsStarFightHand = false;
                    }
                }
            }
            else if (IsFiring2)
            {
                // Releasing the second melee input stops the Fire animation once, tracked by
                // IsFiring2.
                animator.SetBool("Fire", false);
                IsFiring2 = false;
            }
            #endregion

            #region Fire

            #region NewFire1
            // First fire input. A shot needs control, no reload in progress and IsThereBullet.
            // Each available weapon slot then runs the same sequence: refill or stop on an empty
            // magazine, a NextFire shot for ammo, sound, visuals and props, and a NextFire2 shot
            // for player and bot damage.
            if (FireAxis)
            {
                // ReloadStart stays true for the reload timer in the owner-only block, and
                // IsThereBullet is false for 0.2 seconds after a dry fire, so both hold off
                // shooting.
                if (Iscontrol && !ReloadStart && IsThereBullet)
                {
                    // Slot 0 reads BagWharHave[0]. WeaponNowList, Gshdh_Bullets, Gun_Bullets,
                    // Gun_Sounds and Weapon5BulletList are indexed together with the same i, so
                    // each needs at least WeaponNowList.Length entries.
                    if (Is1Avalibe)
                    {
                        for (int i = 0; i < WeaponNowList.Length; i++)
                        {
                            // Only an empty count in Gshdh_Bullets for this slot's weapon reaches
                            // this branch. Gshdh_Bullets is the count taken down on each shot, and
                            // Gun_Bullets is the count handed to AddBulletToWeapon on reload.
                            if (BagWharHave[0] == WeaponNowList[i] && Gshdh_Bullets[i] == 0)
                            {
                                // With Gun_Bullets also at zero, the firing state ends on all
                                // clients and IsThereBullet blocks shooting for 0.2 seconds, until
                                // ActiveIsThereBullet runs.
                                if (Gun_Bullets[i] == 0)
                                {
                                    this.GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().
                                        RPC("FireEnd", PhotonTargets.All, this.photonView.owner.NickName);
                                    IsThereBullet = false;
                                    Invoke("ActiveIsThereBullet", 0.2f);
                                    // This return leaves Update, so the axe, timers, owner-only
                                    // movement and plane sections do not run on this frame. With
                                    // the input held on an empty weapon, it recurs each time
                                    // ActiveIsThereBullet re-enables shooting, about every 0.2
                                    // seconds.
                                    return;
                                }
                                else
                                {
                                    // With rounds in reserve, firing ends on all clients and a
                                    // reload starts. AddBulletToWeapon gets the reserve count, the
                                    // slot as the string "0", and a magazine size: 5 when
                                    // Weapon5BulletList at the same index names this weapon, 30
                                    // otherwise.
                                    this.GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().
                                                RPC("FireEnd", PhotonTargets.All, this.photonView.owner.NickName);
                                    if (BagWharHave[0] == Weapon5BulletList[i])
                                    {
                                        AddBulletToWeapon(Gun_Bullets[i], "0", 5);
                                        // ReloadStart blocks firing through the guard above and
                                        // drives the reload timer in the owner-only block. The
                                        // return again skips the rest of Update for this frame.
                                        ReloadStart = true;
                                        return;
                                    }
                                    else
                                    {
                                        AddBulletToWeapon(Gun_Bullets[i], "0", 30);
                                        ReloadStart = true;
                                        return;
                                    }
                                }


                            }
                        }
                        // The NextFire shot spends ammo and handles sound, tracer, smoke and prop
                        // damage; players and bots take no damage here. The timer block re-arms
                        // NextFire after 0.15 seconds, or after 1 second when an available slot
                        // holds a weapon listed in Weapon5BulletList.
                        if (NextFire)
                        {
                            for (int i = 0; i < WeaponNowList.Length; i++)
                            {
                                // Every WeaponNowList entry equal to the slot's weapon loses one
                                // round and spawns its own sound, so a name listed twice would
                                // spend two counts per shot.
                                if (BagWharHave[0] == WeaponNowList[i])
                                {
                                    Gshdh_Bullets[i]--;
                                    animator.SetBool("Fire", true);
                                    IsFiring3 = true;

                                    // The sound object spawns at the bullet spawn point and is
                                    // destroyed 0.9 seconds later, which cuts off any clip longer
                                    // than that.
                                    Destroy(Instantiate(Gun_Sounds[i], bulletSpawn00.position, bulletSpawn00.rotation), 0.9f);
                                }
                            }
                            RaycastHit hit;
                            Vector3 position = Camera.main.transform.position;
                            Vector3 forward = Camera.main.transform.forward;
                            if (Physics.Raycast(position, forward, out hit, rang))
                            {
                                // Smoke at the impact point faces out along the hit normal and
                                // lives 2 seconds.
                                Destroy(Instantiate(SmokeFireWhenReciveTarger, hit.point,
                                  Quaternion.LookRotation(hit.normal)), 2f);
                                // The tracer starts at FireLoca. Its starting rotation comes from
                                // the normalized world position of the object hit, and
                                // SetVectorAndTrans then receives the exact hit point.
                                Instantiate(bulletLinePoowerPrefab, this.FireLoca.transform.position,
                                                Quaternion.LookRotation(hit.transform.position.
                                                normalized)).GetComponent<bullttScript>().SetVectorAndTrans(hit.point);
                                DamProp prop = hit.transform.GetComponent<DamProp>();

                                if (prop != null)
                                {
                                    // Bullets deal the same fixed 0.1 to props as melee, with the
                                    // same destroy, sound and Forward or Up RPC steps, but no hand
                                    // particle.
                                    if (prop.GetDamage(0.1f))
                                    {
                                        prop.DestoryThis();
                                        AudioSource.PlayClipAtPoint(BoomWood, prop.transform.position);
                                        this.GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().
                                            RPC("DestoryProp", PhotonTargets.Others, hit.transform.name, "Forward");
                                    }
                                }
                                else
                                {
                                    DamagePropTwo propPart = hit.transform.GetComponent<DamagePropTwo>();
                                    if (propPart != null)
                                    {
                                        if (propPart.MathDamage(0.1f))
                                        {
                                            propPart.NameObject();
                                            propPart.Destorythis();
                                            AudioSource.PlayClipAtPoint(BoomWood, propPart.transform.position);
                                            this.GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().
                                                RPC("DestoryProp", PhotonTargets.Others, propPart.NameObject(), "Up");
                                        }
                                    }
                                }



                                EfBlood blood = hit.transform.GetComponent<EfBlood>();
                                if (blood != null)
                                {
                                    // Bullet hits call BloodNowWeapon, where the melee and axe
                                    // paths call BloodNow.
                                    blood.BloodNowWeapon();
                                }
                            }

                            // NextFire is cleared even on a miss, so the shot cadence does not
                            // depend on hitting anything.
                            NextFire = false;
                        }
                        // The NextFire2 shot is the only place in the fire sections where players
                        // and bots take damage. It re-arms 1 second after being cleared whatever
                        // the weapon, so hit damage lands at most once a second even while
                        // NextFire cycles every 0.15 seconds. Both fire inputs and both slots
                        // share NextFire2.
                        if (NextFire2)
                        {
                            // For the six weapon names listed, the muzzle light flashes for 0.1
                            // seconds through DisFireEffe. For any other weapon it is switched on
                            // and stays on until the fire release branch turns it off.
                            if (BagWharHave[0] == "P92" || BagWharHave[0] == "AWP" || BagWharHave[0] == "M24" 
                                || BagWharHave[0] == "S1897" || BagWharHave[0] == "S686" || BagWharHave[0] == "S12K")
                            {
                                FirelightEfeect.SetActive(true);
                                Invoke("DisFireEffe", 0.1f);
                            }
                            else
                            {
                                FirelightEfeect.SetActive(true);
                            }
                            // The remote shot effects are sent only while crouching:
                            // SniperBulletFX with the camera position and weapon name, then
                            // OneFire for the six listed weapons or FireStart for the rest.
                            // Standing and prone shots send neither RPC from this block.
                            if (IsCroshing)
                            {
                                if (fxManeger != null)
                                {
                                    fxManeger.GetComponent<PhotonView>().RPC("SniperBulletFX",
                                        PhotonTargets.Others, Camera.main.transform.position, BagWharHave[0]);
                                }

                                if (BagWharHave[0] == "P92" || BagWharHave[0] == "AWP" || BagWharHave[0] == "M24" 
                                    || BagWharHave[0] == "S1897" || BagWharHave[0] == "S686" || BagWharHave[0] == "S12K")
                                {
                                    this.GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().
                                        RPC("OneFire", PhotonTargets.All, this.photonView.owner.NickName);
                                }
                                else
                                {
                                    this.GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().
                                        RPC("FireStart", PhotonTargets.All, this.photonView.owner.NickName);
                                }

                            }


                            RaycastHit hit;
                            Vector3 position = Camera.main.transform.position;
                            Vector3 forward = Camera.main.transform.forward;
                            // A second camera ray with the same range is cast for the damage shot.
                            // When the NextFire and NextFire2 shots happen in the same frame, both
                            // rays start from the same camera pose.
                            if (Physics.Raycast(position, forward, out hit, rang))
                            {
                                if (fxManeger != null)
                                {
                                    // Remote clients get the impact effect by hit point and
                                    // shooter nickname. This client's own impact smoke comes from
                                    // the NextFire shot instead.
                                    fxManeger.GetComponent<PhotonView>().RPC("FireReciveTargetFX", PhotonTargets.Others,
                                        hit.point, this.photonView.owner.NickName);
                                }
                                Debug.Log("I Shooted : " + hit.transform.name);
                                PlayerSettingScriptNow player = hit.transform.GetComponent<PlayerSettingScriptNow>();
                                if (player != null)
                                {
                                    if (player.GetComponent<PhotonView>() == null)
                                    {
                                        Debug.Log("WTF?!");
                                    }
                                    else if (!IsModeSquad)
                                    {
                                        Vector3 from = this.transform.position - player.transform.position;
                                        Vector3 to = player.transform.forward;
                                        float angle = Vector3.SignedAngle(from, to, Vector3.up);
                                        if (angle < 0)
                                        {
                                            angle += 360;
                                        }
                                        // Bullets use the same single damagee value as melee and
                                        // the same knockdown and kill thresholds; this method has
                                        // no per-weapon damage.
                                        if (player.Health - this.damagee <= 0f)
                                        {
                                            if ((player.Health - this.damagee) > -0.5f)
                                            {
                                                if (IsKnockoutBefore != player.transform.name)
                                                {
                                                    Debug.Log("You Knocked Down : " + player.transform.name);
                                                    fxManeger.GetComponent<PhotonView>().RPC("OneKillOneOrKnock", PhotonTargets.Others, this.photonView.owner.NickName, player.transform.name, false);
                                                    IsKnockoutBefore = player.transform.name;
                                                    string fixedText = ArabicFixerTool.FixLine(player.transform.name);
                                                    TextElitmedKnockDown.text = "YOU<color=#FF5656FF> KNOCK DOWN </color>" + fixedText;
                                                    ElitmedKnockDown.SetActive(true);
                                                    Invoke("StopKnoDown", 3f);
                                                }
                                            }
                                            else
                                            {
                                                if (IsKillBefo != player.transform.name)
                                                {
                                                    numberKiller++;
                                                    myScoreeer += 10;
                                                    Debug.Log("You Killed : " + player.transform.name);
                                                    fxManeger.GetComponent<PhotonView>().RPC("OneKillOneOrKnock", PhotonTargets.Others, this.photonView.owner.NickName, player.transform.name, true);
                                                    IsKillBefo = player.transform.name;
                                                    string fixedText = ArabicFixerTool.FixLine(player.transform.name);
                                                    countdown.fontSize = 50;
                                                    LastELIMINATED = fixedText;
                                                    Invoke("ShowELIMINATED", 1.2f);
                                                    player.GetComponent<PhotonView>().RPC("NameKiller", PhotonTargets.All, this.photonView.owner.NickName);
                                                }
                                            }
                                        }
                                        player.GetComponent<PhotonView>().RPC("TakeDamagee", PhotonTargets.AllBuffered, damagee, angle);
                                        Debug.Log("this is Enemy!!!");
                                    }
									else if (player.transform.tag != this.tag)
                                    {
                                        Vector3 from = this.transform.position - player.transform.position;
                                        Vector3 to = player.transform.forward;
                                        float angle = Vector3.SignedAngle(from, to, Vector3.up);
                                        if (angle < 0)
                                        {
                                            angle += 360;
                                        }
                                        if (player.Health - this.damagee <= 0f)
                                        {
                                            if ((player.Health - this.damagee) > -0.5f)
                                            {
                                                if (IsKnockoutBefore != player.transform.name)
                                                {
                                                    Debug.Log("You Knocked Down : " + player.transform.name);
                                                    fxManeger.GetComponent<PhotonView>().RPC("OneKillOneOrKnock", PhotonTargets.Others, this.photonView.owner.NickName, player.transform.name, false);
                                                    IsKnockoutBefore = player.transform.name;
                                                    string fixedText = ArabicFixerTool.FixLine(player.transform.name);
                                                    TextElitmedKnockDown.text = "YOU<color=#FF5656FF> KNOCK DOWN </color>" + fixedText;
                                                    ElitmedKnockDown.SetActive(true);
                                                    Invoke("StopKnoDown", 3f);
                                                }
                                            }
                                            else
                                            {
                                                if (IsKillBefo != player.transform.name)
                                                {
                                                    numberKiller++;
                                                    myScoreeer += 10;
                                                    Debug.Log("You Killed : " + player.transform.name);
                                                    fxManeger.GetComponent<PhotonView>().RPC("OneKillOneOrKnock", PhotonTargets.Others, this.photonView.owner.NickName, player.transform.name, true);
                                                    IsKillBefo = player.transform.name;
                                                    countdown.fontSize = 50;
                                                    string fixedText = ArabicFixerTool.FixLine(player.transform.name);
                                                    LastELIMINATED = fixedText;
                                                    Invoke("ShowELIMINATED", 1.2f);
                                                    player.GetComponent<PhotonView>().RPC("NameKiller", PhotonTargets.All, this.photonView.owner.NickName);
                                                }
                                            }
                                        }
                                        player.GetComponent<PhotonView>().RPC("TakeDamagee", PhotonTargets.AllBuffered, damagee, angle);
                                        Debug.Log("this is Enemy!!!");
                                    }
                                }
                                else
                                {
                                    TakeAI bot = hit.transform.GetComponent<TakeAI>();
                                    if (bot != null)
                                    {
                                        if (bot.Health - damagee <= 0f)
                                        {
                                            if (bot.Health - damagee > -0.5f)
                                            {
                                                // Unlike the melee blocks, bot knockdowns from
                                                // bullets are checked against and recorded in
                                                // IsKnockoutBefore, so repeated hits on the same
                                                // downed bot announce once.
                                                if (IsKnockoutBefore != bot.transform.name)
                                                {
                                                    Debug.Log("You Knocked out : " + bot.transform.name);
                                                    IsKnockoutBefore = bot.transform.name;
                                                    fxManeger.GetComponent<PhotonView>().RPC("OneKillOneOrKnock", PhotonTargets.Others, this.photonView.owner.NickName, bot.transform.name, false);
                                                    string fixedText = ArabicFixerTool.FixLine(bot.transform.name);
                                                    TextElitmedKnockDown.text = "YOU<color=#FF5656FF> KNOCK DOWN </color>" + fixedText;
                                                    ElitmedKnockDown.SetActive(true);
                                                    Invoke("StopKnoDown", 3f);
                                                }
                                            }
                                            else
                                            {
                                                if (IsKillBefo != bot.transform.name)
                                                {
                                                    Debug.Log("You Killed : " + bot.transform.name);
                                                    IsKillBefo = bot.transform.name;
                                                    fxManeger.GetComponent<PhotonView>().RPC("OneKillOneOrKnock", PhotonTargets.Others, this.photonView.owner.NickName, bot.transform.name, true);
                                                    countdown.fontSize = 50;
                                                    string fixedText = ArabicFixerTool.FixLine(bot.transform.name);
                                                    LastELIMINATED = fixedText;
                                                    Invoke("ShowELIMINATED", 1.2f);
                                                    numberKiller++;
                                                    myScoreeer += 10;
                                                }
                                                
                                            }


                                        }
                                        bot.GetComponent<PhotonView>().RPC("TakeDamageAI", PhotonTargets.AllBuffered, damagee);

                                    }
                                }
                            }
                            // Cleared whether or not the ray hit, which starts the 1-second damage
                            // cadence.
                            NextFire2 = false;
                        }
                    }
                    // Slot 1 repeats the slot 0 logic with BagWharHave[1] and the string "1" for
                    // reloads. If both slots are flagged available and slot 0 has already cleared
                    // NextFire and NextFire2 this frame, slot 1 gets neither shot; its
                    // empty-magazine check can still return and skip the rest of Update.
                    if (Is2Avalibe)
                    {
                        for (int i = 0; i < WeaponNowList.Length; i++)
                        {
                            if (BagWharHave[1] == WeaponNowList[i] && Gshdh_Bullets[i] == 0)
                            {
                                if (Gun_Bullets[i] == 0)
                                {
                                    this.GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().
                                                RPC("FireEnd", PhotonTargets.All, this.photonView.owner.NickName);
                                    IsThereBullet = false;
                                    Invoke("ActiveIsThereBullet", 0.2f);
                                    return;
                                }
                                else
                                {
                                    this.GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().
                                                    RPC("FireEnd", PhotonTargets.All, this.photonView.owner.NickName);
                                    if (BagWharHave[1] == Weapon5BulletList[i])
                                    {
                                        // Reload for slot 1 passes "1" as the slot argument, with
                                        // the same 5 or 30 magazine rule as slot 0.
                                        AddBulletToWeapon(Gun_Bullets[i], "1", 5);
                                        ReloadStart = true;
                                        return;
                                    }
                                    else
                                    {
                                        AddBulletToWeapon(Gun_Bullets[i], "1", 30);
                                        ReloadStart = true;
                                        return;
                                    }
                                }

                            }
                        }
                        // This shot runs only if slot 0 did not already clear NextFire in this
                        // frame.
                        if (NextFire)
                        {
                            for (int i = 0; i < WeaponNowList.Length; i++)
                            {
                                if (BagWharHave[1] == WeaponNowList[i])
                                {
                                    Gshdh_Bullets[i]--;
                                    animator.SetBool("Fire", true);
                                    IsFiring3 = true;
                                    Destroy(Instantiate(Gun_Sounds[i], bulletSpawn00.position, bulletSpawn00.rotation), 0.9f);
                                }
                            }
                            RaycastHit hit;
                            Vector3 position = Camera.main.transform.position;
                            Vector3 forward = Camera.main.transform.forward;
                            if (Physics.Raycast(position, forward, out hit, rang))
                            {
                                Destroy(Instantiate(SmokeFireWhenReciveTarger, hit.point,
                                  Quaternion.LookRotation(hit.normal)), 2f);
                                Instantiate(bulletLinePoowerPrefab, this.FireLoca.transform.position,
                                                Quaternion.LookRotation(hit.transform.position.
                                                normalized)).GetComponent<bullttScript>().SetVectorAndTrans(hit.point);
                                DamProp prop = hit.transform.GetComponent<DamProp>();

                                if (prop != null)
                                {
                                    if (prop.GetDamage(0.1f))
                                    {
                                        prop.DestoryThis();
                                        AudioSource.PlayClipAtPoint(BoomWood, prop.transform.position);
                                        this.GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().
                                            RPC("DestoryProp", PhotonTargets.Others, hit.transform.name, "Forward");
                                    }

                                }
                                else
                                {
                                    DamagePropTwo propPart = hit.transform.GetComponent<DamagePropTwo>();
                                    if (propPart != null)
                                    {
                                        if (propPart.MathDamage(0.1f))
                                        {
                                            propPart.NameObject();
                                            propPart.Destorythis();
                                            AudioSource.PlayClipAtPoint(BoomWood, propPart.transform.position);
                                            this.GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().
                                                RPC("DestoryProp", PhotonTargets.Others, propPart.NameObject(), "Up");
                                        }
                                    }
                                }

                                EfBlood blood = hit.transform.GetComponent<EfBlood>();
                                if (blood != null)
                                {
                                    blood.BloodNowWeapon();
                                }
                            }
                            NextFire = false;
                        }
                        if (NextFire2)
                        {
                            if (BagWharHave[1] == "P92" || BagWharHave[1] == "AWP" || BagWharHave[1] == "M24" 
                                || BagWharHave[1] == "S1897" || BagWharHave[1] == "S686" || BagWharHave[1] == "S12K")
                            {
                                FirelightEfeect.SetActive(true);
                                Invoke("DisFireEffe", 0.1f);
                            }
                            else
                            {
                                FirelightEfeect.SetActive(true);
                            }
                            if (IsCroshing)
                            {
                                if (fxManeger != null)
                                {
                                    fxManeger.GetComponent<PhotonView>().RPC("SniperBulletFX", 
                                        PhotonTargets.Others, Camera.main.transform.position, BagWharHave[1]);
                                }
                                if (BagWharHave[1] == "P92" || BagWharHave[1] == "AWP" || BagWharHave[1] == "M24" 
                                    || BagWharHave[1] == "S1897" || BagWharHave[1] == "S686" || BagWharHave[1] == "S12K")
                                {
                                    this.GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().
                                        RPC("OneFire", PhotonTargets.All, this.photonView.owner.NickName);
                                }
                                else
                                {
                                    this.GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().
                                           RPC("FireStart", PhotonTargets.All, this.photonView.owner.NickName);
                                }
                            }


                            RaycastHit hit;
                            Vector3 position = Camera.main.transform.position;
                            Vector3 forward = Camera.main.transform.forward;
                            if (Physics.Raycast(position, forward, out hit, rang))
                            {
                                if (fxManeger != null)
                                {
                                    fxManeger.GetComponent<PhotonView>().RPC("FireReciveTargetFX", PhotonTargets.Others, hit.point, this.photonView.owner.NickName);
                                }
                                Debug.Log("I Shooted : " + hit.transform.name);
                                PlayerSettingScriptNow player = hit.transform.GetComponent<PlayerSettingScriptNow>();
                                if (player != null)
                                {
                                    if (player.GetComponent<PhotonView>() == null)
                                    {
                                        Debug.Log("WTF?!");
                                    }
                                    else if (!IsModeSquad)
                                    {
                                        Vector3 from = this.transform.position - player.transform.position;
                                        Vector3 to = player.transform.forward;
                                        float angle = Vector3.SignedAngle(from, to, Vector3.up);
                                        if (angle < 0)
                                        {
                                            angle += 360;
                                        }
                                        if (player.Health - this.damagee <= 0f)
                                        {
                                            if ((player.Health - this.damagee) > - 0.5f)
                                            {
                                                if (IsKnockoutBefore != player.transform.name)
                                                {
                                                    Debug.Log("You Knocked Down : " + player.transform.name);
                                                    fxManeger.GetComponent<PhotonView>().RPC("OneKillOneOrKnock", PhotonTargets.Others, this.photonView.owner.NickName, player.transform.name, false);
                                                    IsKnockoutBefore = player.transform.name;
                                                    string fixedText = ArabicFixerTool.FixLine(player.transform.name);
                                                    TextElitmedKnockDown.text = "YOU<color=#FF5656FF> KNOCK DOWN </color>" + fixedText;
                                                    ElitmedKnockDown.SetActive(true);
                                                    Invoke("StopKnoDown", 3f);
                                                }
                                            }
                                            else
                                            {
                                                if (IsKillBefo != player.transform.name)
                                                {
                                                    numberKiller++;
                                                    myScoreeer += 10;
                                                    Debug.Log("You Killed : " + player.transform.name);
                                                    fxManeger.GetComponent<PhotonView>().RPC("OneKillOneOrKnock", 
                                                        PhotonTargets.Others, this.photonView.owner.NickName, player.transform.name, true);
                                                    IsKillBefo = player.transform.name;
                                                    countdown.fontSize = 50;
                                                    string fixedText = ArabicFixerTool.FixLine(player.transform.name);
                                                    LastELIMINATED = fixedText;
                                                    Invoke("ShowELIMINATED", 1.2f);
                                                    player.GetComponent<PhotonView>().RPC("NameKiller", PhotonTargets.All, this.photonView.owner.NickName);
                                                }
                                            }
                                        }
                                        player.GetComponent<PhotonView>().RPC("TakeDamagee", PhotonTargets.AllBuffered, damagee, angle);
                                        Debug.Log("this is Enemy!!!");
                                    }
									else if (player.transform.tag != this.tag)
                                    {
                                        Vector3 from = this.transform.position - player.transform.position;
                                        Vector3 to = player.transform.forward;
                                        float angle = Vector3.SignedAngle(from, to, Vector3.up);
                                        if (angle < 0)
                                        {
                                            angle += 360;
                                        }
                                        if (player.Health - this.damagee <= 0f)
                                        {
                                            if ((player.Health - this.damagee) > -0.5f)
                                            {
                                                if (IsKnockoutBefore != player.transform.name)
                                                {
                                                    Debug.Log("You Knocked Down : " + player.transform.name);
                                                    fxManeger.GetComponent<PhotonView>().RPC("OneKillOneOrKnock", PhotonTargets.Others, this.photonView.owner.NickName, player.transform.name, false);
                                                    IsKnockoutBefore = player.transform.name;
                                                    string fixedText = ArabicFixerTool.FixLine(player.transform.name);
                                                    TextElitmedKnockDown.text = "YOU<color=#FF5656FF> KNOCK DOWN </color>" + fixedText;
                                                    ElitmedKnockDown.SetActive(true);
                                                    Invoke("StopKnoDown", 3f);
                                                }
                                            }
                                            else
                                            {
                                                if (IsKillBefo != player.transform.name)
                                                {
                                                    numberKiller++;
                                                    myScoreeer += 10;
                                                    Debug.Log("You Killed : " + player.transform.name);
                                                    fxManeger.GetComponent<PhotonView>().RPC("OneKillOneOrKnock", 
                                                        PhotonTargets.Others, this.photonView.owner.NickName, player.transform.name, true);
                                                    IsKillBefo = player.transform.name;
                                                    countdown.fontSize = 50;
                                                    string fixedText = ArabicFixerTool.FixLine(player.transform.name);
                                                    LastELIMINATED = fixedText;
                                                    Invoke("ShowELIMINATED", 1.2f);
                                                    player.GetComponent<PhotonView>().RPC("NameKiller", PhotonTargets.All, this.photonView.owner.NickName);
                                                }
                                            }
                                        }
                                        player.GetComponent<PhotonView>().RPC("TakeDamagee", PhotonTargets.AllBuffered, damagee, angle);
                                        Debug.Log("this is Enemy!!!");
                                    }
                                }
                                else
                                {
                                    TakeAI bot = hit.transform.GetComponent<TakeAI>();
                                    if (bot != null)
                                    {
                                        
                                        if (bot.Health - damagee <= 0f)
                                        {
                                            if (bot.Health - damagee > -0.5f)
                                            {
                                                if (IsKnockoutBefore != bot.transform.name)
                                                {
                                                    Debug.Log("You Knocked Down : " + bot.transform.name);
                                                    IsKnockoutBefore = bot.transform.name;
                                                    fxManeger.GetComponent<PhotonView>().RPC("OneKillOneOrKnock", PhotonTargets.Others, this.photonView.owner.NickName, bot.transform.name, false);
                                                    string fixedText = ArabicFixerTool.FixLine(bot.transform.name);
                                                    TextElitmedKnockDown.text = "YOU<color=#FF5656FF> KNOCK DOWN </color>" + fixedText;
                                                    ElitmedKnockDown.SetActive(true);
                                                    Invoke("StopKnoDown", 3f);
                                                }
                                            }
                                            else
                                            {
                                                if (IsKillBefo != bot.transform.name)
                                                {
                                                    Debug.Log("You Killed : " + bot.transform.name);
                                                    IsKillBefo = bot.transform.name;
                                                    fxManeger.GetComponent<PhotonView>().RPC("OneKillOneOrKnock", PhotonTargets.Others, this.photonView.owner.NickName, bot.transform.name, true);
                                                    countdown.fontSize = 50;
                                                    string fixedText = ArabicFixerTool.FixLine(bot.transform.name);
                                                    LastELIMINATED = fixedText;
                                                    Invoke("ShowELIMINATED", 1.2f);
                                                    numberKiller++;
                                                    myScoreeer += 10;
                                                }
                                                
                                            }


                                        }
                                        bot.GetComponent<PhotonView>().RPC("TakeDamageAI", PhotonTargets.AllBuffered, damagee);
                                    }
                                }
                            }
                            NextFire2 = false;
                        }
                    }
                }
            }
            else if (IsFiring3)
            {
                // On the first frame FireAxis is down, the muzzle light is turned off, the Fire
                // animation stops and the reticle goes back to white, which also undoes the red
                // set by auto fire.
                FirelightEfeect.SetActive(false);
                animator.SetBool("Fire", false);
                GunPoint.GetComponent<Image>().color = new Color32(255, 255, 255, 255);
                IsFiring3 = false;
            }
            #endregion
            #region NewFire2

            // Second fire input. It matches the first, including the shared NextFire, NextFire2,
            // ReloadStart and IsThereBullet, but marks IsFiring4 so its own release branch does
            // the cleanup. If both fire inputs are held, the first has already spent the shot
            // gates this frame.
            if (FireAxis2)
            {
                if (Iscontrol && !ReloadStart && IsThereBullet)
                {
                    if (Is1Avalibe)
                    {
                        for (int i = 0; i < WeaponNowList.Length; i++)
                        {
                            // The second fire input repeats the empty-magazine checks, so an empty
                            // weapon returns from Update here too, before the axe and timer
                            // sections.
                            if (BagWharHave[0] == WeaponNowList[i] && Gshdh_Bullets[i] == 0)
                            {
                                if (Gun_Bullets[i] == 0)
                                {
                                    this.GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().
                                        RPC("FireEnd", PhotonTargets.All, this.photonView.owner.NickName);
                                    IsThereBullet = false;
                                    Invoke("ActiveIsThereBullet", 0.2f);
                                    return;
                                }
                                else
                                {
                                    this.GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().
                                                RPC("FireEnd", PhotonTargets.All, this.photonView.owner.NickName);
                                    if (BagWharHave[0] == Weapon5BulletList[i])
                                    {
                                        AddBulletToWeapon(Gun_Bullets[i], "0", 5);
                                        ReloadStart = true;
                                        return;
                                    }
                                    else
                                    {
                                        AddBulletToWeapon(Gun_Bullets[i], "0", 30);
                                        ReloadStart = true;
                                        return;
                                    }
                                }
                            }
                        }
                        if (NextFire)
                        {
                            for (int i = 0; i < WeaponNowList.Length; i++)
                            {
                                if (BagWharHave[0] == WeaponNowList[i])
                                {
                                    Gshdh_Bullets[i]--;
                                    animator.SetBool("Fire", true);
                                    // IsFiring4, not IsFiring3, is set here, so this input's own
                                    // release branch stops the animation and light.
                                    IsFiring4 = true;
                                    Destroy(Instantiate(Gun_Sounds[i], bulletSpawn00.position, bulletSpawn00.rotation), 0.9f);
                                }
                            }
                            RaycastHit hit;
                            Vector3 position = Camera.main.transform.position;
                            Vector3 forward = Camera.main.transform.forward;
                            if (Physics.Raycast(position, forward, out hit, rang))
                            {
                                Destroy(Instantiate(SmokeFireWhenReciveTarger, hit.point,
                                  Quaternion.LookRotation(hit.normal)), 2f);
                                Instantiate(bulletLinePoowerPrefab, this.FireLoca.transform.position,
                                                Quaternion.LookRotation(hit.transform.position.
                                                normalized)).GetComponent<bullttScript>().SetVectorAndTrans(hit.point);
                                DamProp prop = hit.transform.GetComponent<DamProp>();

                                if (prop != null)
                                {
                                    if (prop.GetDamage(0.1f))
                                    {
                                        prop.DestoryThis();
                                        AudioSource.PlayClipAtPoint(BoomWood, prop.transform.position);
                                        this.GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().
                                            RPC("DestoryProp", PhotonTargets.Others, hit.transform.name, "Forward");
                                    }

                                }
                                else
                                {
                                    DamagePropTwo propPart = hit.transform.GetComponent<DamagePropTwo>();
                                    if (propPart != null)
                                    {
                                        if (propPart.MathDamage(0.1f))
                                        {
                                            propPart.NameObject();
                                            propPart.Destorythis();
                                            AudioSource.PlayClipAtPoint(BoomWood, propPart.transform.position);
                                            this.GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().
                                                RPC("DestoryProp", PhotonTargets.Others, propPart.NameObject(), "Up");
                                        }
                                    }
                                }

                                EfBlood blood = hit.transform.GetComponent<EfBlood>();
                                if (blood != null)
                                {
                                    blood.BloodNowWeapon();
                                }
                            }
                            NextFire = false;
                        }
                        // Damage shot for the second fire input. Since NextFire2 is shared, it is
                        // available here only if the first fire input did not use it this frame.
                        if (NextFire2)
                        {
                            if (BagWharHave[0] == "P92" || BagWharHave[0] == "AWP" || BagWharHave[0] == "M24" 
                                || BagWharHave[0] == "S1897" || BagWharHave[0] == "S686" || BagWharHave[0] == "S12K")
                            {
                                FirelightEfeect.SetActive(true);
                                Invoke("DisFireEffe", 0.1f);
                            }
                            else
                            {
                                FirelightEfeect.SetActive(true);
                            }
                            if (IsCroshing)
                            {
                                if (fxManeger != null)
                                {
                                    fxManeger.GetComponent<PhotonView>().RPC("SniperBulletFX", 
                                        PhotonTargets.Others, Camera.main.transform.position, BagWharHave[0]);
                                }
                                if (BagWharHave[0] == "P92" || BagWharHave[0] == "AWP" || BagWharHave[0] == "M24" 
                                    || BagWharHave[0] == "S1897" || BagWharHave[0] == "S686" || BagWharHave[0] == "S12K")
                                {
                                    this.GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().
                                        RPC("OneFire", PhotonTargets.All, this.photonView.owner.NickName);
                                }
                                else
                                {
                                    this.GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().
                                       RPC("FireStart", PhotonTargets.All, this.photonView.owner.NickName);
                                }
                            }

                            RaycastHit hit;
                            Vector3 position = Camera.main.transform.position;
                            Vector3 forward = Camera.main.transform.forward;
                            if (Physics.Raycast(position, forward, out hit, rang))
                            {
                                if (fxManeger != null)
                                {
                                    fxManeger.GetComponent<PhotonView>().RPC("FireReciveTargetFX", PhotonTargets.Others, hit.point, this.photonView.owner.NickName);
                                }
                                Debug.Log("I Shooted : " + hit.transform.name);
                                PlayerSettingScriptNow player = hit.transform.GetComponent<PlayerSettingScriptNow>();
                                if (player != null)
                                {
                                    if (player.GetComponent<PhotonView>() == null)
                                    {
                                        Debug.Log("WTF?!");
                                    }
                                    else if (!IsModeSquad)
                                    {
                                        Vector3 from = this.transform.position - player.transform.position;
                                        Vector3 to = player.transform.forward;
                                        float angle = Vector3.SignedAngle(from, to, Vector3.up);
                                        if (angle < 0)
                                        {
                                            angle += 360;
                                        }
                                        if (player.Health - this.damagee <= 0f)
                                        {
                                            if ((player.Health - this.damagee) > -0.5f)
                                            {
                                                if (IsKnockoutBefore != player.transform.name)
                                                {
                                                    Debug.Log("You Knocked Down : " + player.transform.name);
                                                    fxManeger.GetComponent<PhotonView>().RPC("OneKillOneOrKnock", PhotonTargets.Others, this.photonView.owner.NickName, player.transform.name, false);
                                                    IsKnockoutBefore = player.transform.name;
                                                    string fixedText = ArabicFixerTool.FixLine(player.transform.name);
                                                    TextElitmedKnockDown.text = "YOU<color=#FF5656FF> KNOCK DOWN </color>" + fixedText;
                                                    ElitmedKnockDown.SetActive(true);
                                                    Invoke("StopKnoDown", 3f);
                                                }
                                            }
                                            else
                                            {
                                                if (IsKillBefo != player.transform.name)
                                                {
                                                    numberKiller++;
                                                    myScoreeer += 10;
                                                    Debug.Log("You Killed : " + player.transform.name);
                                                    fxManeger.GetComponent<PhotonView>().RPC("OneKillOneOrKnock", 
                                                        PhotonTargets.Others, this.photonView.owner.NickName, player.transform.name, true);
                                                    IsKillBefo = player.transform.name;
                                                    countdown.fontSize = 50;
                                                    string fixedText = ArabicFixerTool.FixLine(player.transform.name);
                                                    LastELIMINATED = fixedText;
                                                    Invoke("ShowELIMINATED", 1.2f);
                                                    player.GetComponent<PhotonView>().RPC("NameKiller", PhotonTargets.All, this.photonView.owner.NickName);
                                                }
                                            }
                                        }
                                        player.GetComponent<PhotonView>().RPC("TakeDamagee", PhotonTargets.AllBuffered, damagee, angle);
                                        Debug.Log("this is Enemy!!!");
                                    }
									else if (player.transform.tag != this.tag)
                                    {
                                        Vector3 from = this.transform.position - player.transform.position;
                                        Vector3 to = player.transform.forward;
                                        float angle = Vector3.SignedAngle(from, to, Vector3.up);
                                        if (angle < 0)
                                        {
                                            angle += 360;
                                        }
                                        if (player.Health - this.damagee <= 0f)
                                        {
                                            if ((player.Health - this.damagee) > -0.5f)
                                            {
                                                if (IsKnockoutBefore != player.transform.name)
                                                {
                                                    Debug.Log("You Knocked Down : " + player.transform.name);
                                                    fxManeger.GetComponent<PhotonView>().RPC("OneKillOneOrKnock", PhotonTargets.Others, this.photonView.owner.NickName, player.transform.name, false);
                                                    IsKnockoutBefore = player.transform.name;
                                                    string fixedText = ArabicFixerTool.FixLine(player.transform.name);
                                                    TextElitmedKnockDown.text = "YOU<color=#FF5656FF> KNOCK DOWN </color>" + fixedText;
                                                    ElitmedKnockDown.SetActive(true);
                                                    Invoke("StopKnoDown", 3f);
                                                }
                                            }
                                            else
                                            {
                                                if (IsKillBefo != player.transform.name)
                                                {
                                                    numberKiller++;
                                                    myScoreeer += 10;
                                                    Debug.Log("You Killed : " + player.transform.name);
                                                    fxManeger.GetComponent<PhotonView>().RPC("OneKillOneOrKnock", PhotonTargets.Others, this.photonView.owner.NickName, player.transform.name, true);
                                                    IsKillBefo = player.transform.name;
                                                    countdown.fontSize = 50;
                                                    string fixedText = ArabicFixerTool.FixLine(player.transform.name);
                                                    LastELIMINATED = fixedText;
                                                    Invoke("ShowELIMINATED", 1.2f);
                                                    player.GetComponent<PhotonView>().RPC("NameKiller", PhotonTargets.All, this.photonView.owner.NickName);
                                                }
                                            }
                                        }
                                        player.GetComponent<PhotonView>().RPC("TakeDamagee", PhotonTargets.AllBuffered, damagee, angle);
                                        Debug.Log("this is Enemy!!!");
                                    }
                                }
                                else
                                {
                                    TakeAI bot = hit.transform.GetComponent<TakeAI>();
                                    if (bot != null)
                                    {
                                        
                                        if (bot.Health - damagee <= 0f)
                                        {
                                            if (bot.Health - damagee > -0.5f)
                                            {
                                                if (IsKnockoutBefore != bot.transform.name)
                                                {
                                                    Debug.Log("You Knocked Down : " + bot.transform.name);
                                                    IsKnockoutBefore = bot.transform.name;
                                                    fxManeger.GetComponent<PhotonView>().RPC("OneKillOneOrKnock", PhotonTargets.Others, this.photonView.owner.NickName, bot.transform.name, false);
                                                    string fixedText = ArabicFixerTool.FixLine(bot.transform.name);
                                                    TextElitmedKnockDown.text = "YOU<color=#FF5656FF> KNOCK DOWN </color>" + fixedText;
                                                    ElitmedKnockDown.SetActive(true);
                                                    Invoke("StopKnoDown", 3f);
                                                }
                                            }
                                            else
                                            {
                                                if (IsKillBefo != bot.transform.name)
                                                {
                                                    Debug.Log("You Killed : " + bot.transform.name);
                                                    IsKillBefo = bot.transform.name;
                                                    fxManeger.GetComponent<PhotonView>().RPC("OneKillOneOrKnock", PhotonTargets.Others, this.photonView.owner.NickName, bot.transform.name, true);
                                                    countdown.fontSize = 50;
                                                    string fixedText = ArabicFixerTool.FixLine(bot.transform.name);
                                                    LastELIMINATED = fixedText;
                                                    Invoke("ShowELIMINATED", 1.2f);
                                                    numberKiller++;
                                                    myScoreeer += 10;
                                                }
                                                
                                            }
                                        }
                                        bot.GetComponent<PhotonView>().RPC("TakeDamageAI", PhotonTargets.AllBuffered, damagee);
                                    }
                                }
                            }
                            NextFire2 = false;
                        }
                    }
                    // Slot 1 under the second fire input follows the same rules as slot 1 under
                    // the first.
                    if (Is2Avalibe)
                    {
                        for (int i = 0; i < WeaponNowList.Length; i++)
                        {
                            if (BagWharHave[1] == WeaponNowList[i] && Gshdh_Bullets[i] == 0)
                            {
                                if (Gun_Bullets[i] == 0)
                                {
                                    this.GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().
                                                RPC("FireEnd", PhotonTargets.All, this.photonView.owner.NickName);
                                    IsThereBullet = false;
                                    Invoke("ActiveIsThereBullet", 0.2f);
                                    return;
                                }
                                else
                                {
                                    this.GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().
                                                    RPC("FireEnd", PhotonTargets.All, this.photonView.owner.NickName);
                                    if (BagWharHave[1] == Weapon5BulletList[i])
                                    {
                                        AddBulletToWeapon(Gun_Bullets[i], "1", 5);
                                        ReloadStart = true;
                                        return;
                                    }
                                    else
                                    {
                                        AddBulletToWeapon(Gun_Bullets[i], "1", 30);
                                        ReloadStart = true;
                                        return;
                                    }
                                }

                            }
                        }
                        if (NextFire)
                        {
                            for (int i = 0; i < WeaponNowList.Length; i++)
                            {
                                if (BagWharHave[1] == WeaponNowList[i])
                                {
                                    Gshdh_Bullets[i]--;
                                    animator.SetBool("Fire", true);
                                    IsFiring4 = true;
                                    Destroy(Instantiate(Gun_Sounds[i], bulletSpawn00.position, bulletSpawn00.rotation), 0.9f);
                                }
                            }
                            RaycastHit hit;
                            Vector3 position = Camera.main.transform.position;
                            Vector3 forward = Camera.main.transform.forward;
                            if (Physics.Raycast(position, forward, out hit, rang))
                            {
                                Destroy(Instantiate(SmokeFireWhenReciveTarger, hit.point,
                                  Quaternion.LookRotation(hit.normal)), 2f);
                                Instantiate(bulletLinePoowerPrefab, this.FireLoca.transform.position,
                                                Quaternion.LookRotation(hit.transform.position.
                                                normalized)).GetComponent<bullttScript>().SetVectorAndTrans(hit.point);
                                DamProp prop = hit.transform.GetComponent<DamProp>();

                                if (prop != null)
                                {
                                    if (prop.GetDamage(0.1f))
                                    {
                                        prop.DestoryThis();
                                        AudioSource.PlayClipAtPoint(BoomWood, prop.transform.position);
                                        this.GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().
                                            RPC("DestoryProp", PhotonTargets.Others, hit.transform.name, "Forward");
                                    }

                                }
                                else
                                {
                                    DamagePropTwo propPart = hit.transform.GetComponent<DamagePropTwo>();
                                    if (propPart != null)
                                    {
                                        if (propPart.MathDamage(0.1f))
                                        {
                                            propPart.NameObject();
                                            propPart.Destorythis();
                                            AudioSource.PlayClipAtPoint(BoomWood, propPart.transform.position);
                                            this.GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().
                                                RPC("DestoryProp", PhotonTargets.Others, propPart.NameObject(), "Up");
                                        }
                                    }
                                }

                                EfBlood blood = hit.transform.GetComponent<EfBlood>();
                                if (blood != null)
                                {
                                    blood.BloodNowWeapon();
                                }
                            }
                            NextFire = false;
                        }
                        if (NextFire2)
                        {
                            if (BagWharHave[1] == "P92" || BagWharHave[1] == "AWP" || BagWharHave[1] == "M24" 
                                || BagWharHave[1] == "S1897" || BagWharHave[1] == "S686" || BagWharHave[1] == "S12K")
                            {
                                FirelightEfeect.SetActive(true);
                                Invoke("DisFireEffe", 0.1f);
                            }
                            else
                            {
                                FirelightEfeect.SetActive(true);
                            }
                            if (IsCroshing)
                            {
                                if (fxManeger != null)
                                {
                                    fxManeger.GetComponent<PhotonView>().RPC("SniperBulletFX",
                                        PhotonTargets.Others, Camera.main.transform.position, BagWharHave[1]);
                                }
                                if (BagWharHave[1] == "P92" || BagWharHave[1] == "AWP" || BagWharHave[1] == "M24" 
                                    || BagWharHave[1] == "S1897" || BagWharHave[1] == "S686" || BagWharHave[1] == "S12K")
                                {
                                    this.GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().
                                        RPC("OneFire", PhotonTargets.All, this.photonView.owner.NickName);
                                }
                                else
                                {
                                    this.GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().
                                      RPC("FireStart", PhotonTargets.All, this.photonView.owner.NickName);
                                }
                            }


                            RaycastHit hit;
                            Vector3 position = Camera.main.transform.position;
                            Vector3 forward = Camera.main.transform.forward;
                            if (Physics.Raycast(position, forward, out hit, rang))
                            {
                                if (fxManeger != null)
                                {
                                    fxManeger.GetComponent<PhotonView>().RPC("FireReciveTargetFX", PhotonTargets.Others, hit.point, this.photonView.owner.NickName);
                                }
                                Debug.Log("I Shooted : " + hit.transform.name);
                                PlayerSettingScriptNow player = hit.transform.GetComponent<PlayerSettingScriptNow>();
                                if (player != null)
                                {
                                    if (player.GetComponent<PhotonView>() == null)
                                    {
                                        Debug.Log("WTF?!");
                                    }
                                    else if (!IsModeSquad)
                                    {
                                        Vector3 from = this.transform.position - player.transform.position;
                                        Vector3 to = player.transform.forward;
                                        float angle = Vector3.SignedAngle(from, to, Vector3.up);
                                        if (angle < 0)
                                        {
                                            angle += 360;
                                        }
                                        if (player.Health - this.damagee <= 0f)
                                        {
                                            if ((player.Health - this.damagee) > -0.5f)
                                            {
                                                if (IsKnockoutBefore != player.transform.name)
                                                {
                                                    Debug.Log("You Knocked Down : " + player.transform.name);
                                                    fxManeger.GetComponent<PhotonView>().RPC("OneKillOneOrKnock", PhotonTargets.Others, this.photonView.owner.NickName, player.transform.name, false);
                                                    IsKnockoutBefore = player.transform.name;
                                                    string fixedText = ArabicFixerTool.FixLine(player.transform.name);
                                                    TextElitmedKnockDown.text = "YOU<color=#FF5656FF> KNOCK DOWN </color>" + fixedText;
                                                    ElitmedKnockDown.SetActive(true);
                                                    Invoke("StopKnoDown", 3f);
                                                }
                                            }
                                            else
                                            {
                                                if (IsKillBefo != player.transform.name)
                                                {
                                                    numberKiller++;
                                                    myScoreeer += 10;
                                                    Debug.Log("You Killed : " + player.transform.name);
                                                    fxManeger.GetComponent<PhotonView>().RPC("OneKillOneOrKnock", 
                                                        PhotonTargets.Others, this.photonView.owner.NickName, player.transform.name, true);
                                                    IsKillBefo = player.transform.name;
                                                    countdown.fontSize = 50;
                                                    string fixedText = ArabicFixerTool.FixLine(player.transform.name);
                                                    LastELIMINATED = fixedText;
                                                    Invoke("ShowELIMINATED", 1.2f);
                                                    player.GetComponent<PhotonView>().RPC("NameKiller", PhotonTargets.All, this.photonView.owner.NickName);
                                                }
                                            }
                                        }
                                        player.GetComponent<PhotonView>().RPC("TakeDamagee", PhotonTargets.AllBuffered, damagee, angle);
                                        Debug.Log("this is Enemy!!!");
                                    }
									else if (player.transform.tag != this.tag)
                                    {
                                        Vector3 from = this.transform.position - player.transform.position;
                                        Vector3 to = player.transform.forward;
                                        float angle = Vector3.SignedAngle(from, to, Vector3.up);
                                        if (angle < 0)
                                        {
                                            angle += 360;
                                        }
                                        if (player.Health - this.damagee <= 0f)
                                        {
                                            if ((player.Health - this.damagee) > -0.5f)
                                            {
                                                if (IsKnockoutBefore != player.transform.name)
                                                {
                                                    Debug.Log("You Knocked Down : " + player.transform.name);
                                                    fxManeger.GetComponent<PhotonView>().RPC("OneKillOneOrKnock", PhotonTargets.Others, this.photonView.owner.NickName, player.transform.name, false);
                                                    IsKnockoutBefore = player.transform.name;
                                                    string fixedText = ArabicFixerTool.FixLine(player.transform.name);
                                                    TextElitmedKnockDown.text = "YOU<color=#FF5656FF> KNOCK DOWN </color>" + fixedText;
                                                    ElitmedKnockDown.SetActive(true);
                                                    Invoke("StopKnoDown", 3f);
                                                }
                                            }
                                            else
                                            {
                                                if (IsKillBefo != player.transform.name)
                                                {
                                                    numberKiller++;
                                                    myScoreeer += 10;
                                                    Debug.Log("You Killed : " + player.transform.name);
                                                    fxManeger.GetComponent<PhotonView>().RPC("OneKillOneOrKnock",
                                                        PhotonTargets.Others, this.photonView.owner.NickName, player.transform.name, true);
                                                    IsKillBefo = player.transform.name;
                                                    countdown.fontSize = 50;
                                                    string fixedText = ArabicFixerTool.FixLine(player.transform.name);
                                                    LastELIMINATED = fixedText;
                                                    Invoke("ShowELIMINATED", 1.2f);
                                                    player.GetComponent<PhotonView>().RPC("NameKiller", PhotonTargets.All, this.photonView.owner.NickName);
                                                }
                                            }
                                        }
                                        player.GetComponent<PhotonView>().RPC("TakeDamagee", PhotonTargets.AllBuffered, damagee, angle);
                                        Debug.Log("this is Enemy!!!");
                                    }
                                }
                                else
                                {
                                    TakeAI bot = hit.transform.GetComponent<TakeAI>();
                                    if (bot != null)
                                    {
                                        
                                        if (bot.Health - damagee <= 0f)
                                        {
                                            if (bot.Health - damagee > -0.5f)
                                            {
                                                if (IsKnockoutBefore != bot.transform.name)
                                                {
                                                    Debug.Log("You Knocked Down : " + bot.transform.name);
                                                    IsKnockoutBefore = bot.transform.name;
                                                    fxManeger.GetComponent<PhotonView>().RPC("OneKillOneOrKnock", PhotonTargets.Others, this.photonView.owner.NickName, bot.transform.name, false);
                                                    string fixedText = ArabicFixerTool.FixLine(bot.transform.name);
                                                    TextElitmedKnockDown.text = "YOU<color=#FF5656FF> KNOCK DOWN </color>" + fixedText;
                                                    ElitmedKnockDown.SetActive(true);
                                                    Invoke("StopKnoDown", 3f);
                                                }
                                            }
                                            else
                                            {
                                                if (IsKillBefo != bot.transform.name)
                                                {
                                                    Debug.Log("You Killed : " + bot.transform.name);
                                                    IsKillBefo = bot.transform.name;
                                                    fxManeger.GetComponent<PhotonView>().RPC("OneKillOneOrKnock", PhotonTargets.Others, this.photonView.owner.NickName, bot.transform.name, true);
                                                    countdown.fontSize = 50;
                                                    string fixedText = ArabicFixerTool.FixLine(bot.transform.name);
                                                    LastELIMINATED = fixedText;
                                                    Invoke("ShowELIMINATED", 1.2f);
                                                    numberKiller++;
                                                    myScoreeer += 10;
                                                }
                                                
                                            }
                                        }
                                        bot.GetComponent<PhotonView>().RPC("TakeDamageAI", PhotonTargets.AllBuffered, damagee);
                                    }
                                }
                            }
                            NextFire2 = false;
                        }
                    }
                }
            }
            else if (IsFiring4)
            {
                // Release cleanup for the second fire input, mirroring the first.
                FirelightEfeect.SetActive(false);
                animator.SetBool("Fire", false);
                GunPoint.GetComponent<Image>().color = new Color32(255, 255, 255, 255);
                IsFiring4 = false;
            }
            #endregion
            #endregion

            #region Axe

            // Axe swing, gated by the same IsStarFightHand cooldown as both melee inputs. Players
            // and bots take the same damage and announcements as with melee. The rest of the block
            // handles props, trees and wall parts, with a chopping sound that keeps playing while
            // hits fail to break anything.
            if (AxeAxis)
            {
                if (Iscontrol)
                {
                    if (IsStarFightHand)
                    {
                        animator.SetBool("Fire", true);
                        IsFiring5 = true;
                        RaycastHit hit;
                        // The ray starts at the hand object but follows the camera's forward axis,
                        // with a 5-unit reach, so the axe hits what the camera points at.
                        if (Physics.Raycast(ShootByHandObject.transform.position,
                            Camera.main.transform.forward, out hit, 5f))
                        {
                            EfBlood blood = hit.transform.GetComponent<EfBlood>();
                            if (blood != null)
                            {
                                blood.BloodNow();
                            }
                            Debug.Log("I Shooted : " + hit.transform.name);
                            PlayerSettingScriptNow player = hit.transform.GetComponent<PlayerSettingScriptNow>();
                            if (player != null)
                            {
                                if (player.GetComponent<PhotonView>() == null)
                                {
                                    Debug.Log("WTF?!");
                                }
                                else if (!IsModeSquad)
                                {
                                    // The axe uses the same hit angle and the same single damagee
                                    // value as every other weapon in this method.
                                    Vector3 from = this.transform.position - player.transform.position;
                                    Vector3 to = player.transform.forward;
                                    float angle = Vector3.SignedAngle(from, to, Vector3.up);
                                    if(angle < 0)
                                    {
                                        angle += 360;
                                    }
                                    if(player.Health - this.damagee <= 0f)
                                    {
                                        if((player.Health - this.damagee) > -0.5f)
                                        { 
                                            if (IsKnockoutBefore != player.transform.name)
                                            {
                                                Debug.Log("You Knocked Down : " + player.transform.name);
                                                fxManeger.GetComponent<PhotonView>().RPC("OneKillOneOrKnock", PhotonTargets.Others, this.photonView.owner.NickName, player.transform.name, false);
                                                IsKnockoutBefore = player.transform.name;
                                                string fixedText = ArabicFixerTool.FixLine(player.transform.name);
                                                TextElitmedKnockDown.text = "YOU<color=#FF5656FF> KNOCK DOWN </color>" + fixedText;
                                                ElitmedKnockDown.SetActive(true);
                                                Invoke("StopKnoDown", 3f);
                                            }
                                        }
                                        else
                                        {
                                            if (IsKillBefo != player.transform.name)
                                            {
                                                numberKiller++;
                                                myScoreeer += 10;
                                                Debug.Log("You Killed : " + player.transform.name);
                                                fxManeger.GetComponent<PhotonView>().RPC("OneKillOneOrKnock", 
                                                    PhotonTargets.Others, this.photonView.owner.NickName, player.transform.name, true);
                                                IsKillBefo = player.transform.name;
                                                countdown.fontSize = 50;
                                                string fixedText = ArabicFixerTool.FixLine(player.transform.name);
                                                LastELIMINATED = fixedText;
                                                Invoke("ShowELIMINATED", 1.2f);
                                                player.GetComponent<PhotonView>().RPC("NameKiller", PhotonTargets.All, this.photonView.owner.NickName);
                                            }
                                        }
                                    }
                                    player.GetComponent<PhotonView>().RPC("TakeDamagee", PhotonTargets.AllBuffered, damagee, angle);
                                    Debug.Log("this is Enemy!!!");
                                }
								else if (player.transform.tag != this.tag)
                                {
                                    Vector3 from = this.transform.position - player.transform.position;
                                    Vector3 to = player.transform.forward;
                                    float angle = Vector3.SignedAngle(from, to, Vector3.up);
                                    if (angle < 0)
                                    {
                                        angle += 360;
                                    }
                                    if (player.Health - this.damagee <= 0f)
                                    {
                                        if ((player.Health - this.damagee) > -0.5f)
                                        {
                                            if (IsKnockoutBefore != player.transform.name)
                                            {
                                                Debug.Log("You Knocked Down : " + player.transform.name);
                                                fxManeger.GetComponent<PhotonView>().RPC("OneKillOneOrKnock", PhotonTargets.Others, this.photonView.owner.NickName, player.transform.name, false);
                                                IsKnockoutBefore = player.transform.name;
                                                string fixedText = ArabicFixerTool.FixLine(player.transform.name);
                                                TextElitmedKnockDown.text = "YOU<color=#FF5656FF> KNOCK DOWN </color>" + fixedText;
                                                ElitmedKnockDown.SetActive(true);
                                                Invoke("StopKnoDown", 3f);
                                            }
                                        }
                                        else
                                        {
                                            if (IsKillBefo != player.transform.name)
                                            {
                                                numberKiller++;
                                                myScoreeer += 10;
                                                Debug.Log("You Killed : " + player.transform.name);
                                                fxManeger.GetComponent<PhotonView>().RPC("OneKillOneOrKnock", 
                                                    PhotonTargets.Others, this.photonView.owner.NickName, player.transform.name, true);
                                                IsKillBefo = player.transform.name;
                                                string fixedText = ArabicFixerTool.FixLine(player.transform.name);
                                                countdown.fontSize = 50;
                                                LastELIMINATED = fixedText;
                                                Invoke("ShowELIMINATED", 1.2f);
                                                player.GetComponent<PhotonView>().RPC("NameKiller", PhotonTargets.All, this.photonView.owner.NickName);
                                            }
                                        }
                                    }
                                    player.GetComponent<PhotonView>().RPC("TakeDamagee", PhotonTargets.AllBuffered, damagee, angle);
                                    Debug.Log("this is Enemy!!!");
                                }
                            }
                            else
                            {
                                // Bots hit by the axe follow the melee rules: knockdowns are not
                                // checked against IsKnockoutBefore, kills go through IsKillBefo.
                                TakeAI bot = hit.transform.GetComponent<TakeAI>();
                                if (bot != null)
                                {

                                    if (bot.Health - damagee <= 0f)
                                    {
                                        if (bot.Health - damagee > -0.5)
                                        {
                                            Debug.Log("You Knocked Down : " + bot.transform.name);
                                            fxManeger.GetComponent<PhotonView>().RPC("OneKillOneOrKnock", PhotonTargets.Others, this.photonView.owner.NickName, bot.transform.name, false);
                                            string fixedText = ArabicFixerTool.FixLine(bot.transform.name);
                                            TextElitmedKnockDown.text = "YOU<color=#FF5656FF> KNOCK DOWN </color>" + fixedText;
                                            ElitmedKnockDown.SetActive(true);
                                            Invoke("StopKnoDown", 3f);
                                        }
                                        else if (IsKillBefo != bot.transform.name)
                                        {
                                            Debug.Log("You Killed : " + bot.transform.name);
                                            IsKillBefo = bot.transform.name;
                                            fxManeger.GetComponent<PhotonView>().RPC("OneKillOneOrKnock", PhotonTargets.Others, this.photonView.owner.NickName, bot.transform.name, true);
                                            countdown.fontSize = 50;
                                            string fixedText = ArabicFixerTool.FixLine(bot.transform.name);
                                            LastELIMINATED = fixedText;
                                            Invoke("ShowELIMINATED", 1.2f);
                                            numberKiller++;
                                            myScoreeer += 10;
                                        }

                                    }
                                    bot.GetComponent<PhotonView>().RPC("TakeDamageAI", PhotonTargets.AllBuffered, damagee);
                                }
                                // Unlike the melee blocks, DamProp and DamagePropTwo are checked
                                // independently here rather than either-or. A break schedules
                                // StopWallChoping 0.7 seconds later instead of a particle effect.
                                DamProp prop = hit.transform.GetComponent<DamProp>();
                                if (prop != null)
                                {
                                    if (prop.GetDamage(0.1f))
                                    {
                                        prop.DestoryThis();
                                        AudioSource.PlayClipAtPoint(BoomWood, prop.transform.position);
                                        this.GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().
                                            RPC("DestoryProp", PhotonTargets.Others, hit.transform.name, "Forward");
                                        Invoke("StopWallChoping", 0.7f);
                                    }
                                    else
                                    {
                                        // On a hit that does not break the prop, the chopping
                                        // sound and hit sound start only if the chopping source is
                                        // not already playing, so repeated swings do not restart
                                        // the clip.
                                        if(!WallChoping.isPlaying)
                                        {
                                            WallChoping.Play();
                                            HitAxe.Play();
                                        }
                                       
                                    }
                                }
                                DamagePropTwo propPart = hit.transform.GetComponent<DamagePropTwo>();
                                if (propPart != null)
                                {
                                    if (propPart.MathDamage(0.1f))
                                    {
                                        propPart.NameObject();
                                        propPart.Destorythis();
                                        AudioSource.PlayClipAtPoint(BoomWood, propPart.transform.position);
                                        this.GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().
                                            RPC("DestoryProp", PhotonTargets.Others, propPart.NameObject(), "Up");
                                        Invoke("StopWallChoping", 0.7f);
                                    }
                                    else
                                    {
                                        if (!WallChoping.isPlaying)
                                        {
                                            WallChoping.Play();
                                            HitAxe.Play();
                                        }
                                    }
                                }
                                // Trees take priority over wall parts: each component is looked up
                                // once, and only the first match is processed.
                                DamageTree tree = hit.transform.GetComponent<DamageTree>();
                                ChildWallScript wallPart = hit.transform.GetComponent<ChildWallScript>();
                                if(tree != null)
                                {
                                    // Every axe hit on a tree or wall part adds 3 wood before the
                                    // damage check, the breaking hit included. Starting from the
                                    // 10 set at plane boarding, four hits give 22.
                                    WoodCounter += 3;
                                    Invoke("WoodEffectPickk", 0.3f);
                                    // Trees take the same fixed 0.1 per hit as props and are
                                    // announced to the other clients with the label Tree.
                                    if (tree.GetDamage(0.1f))
                                    {
                                        tree.DestoryThis();
                                        this.GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().
                                            RPC("DestoryProp", PhotonTargets.Others, hit.transform.name, "Tree");
                                        Invoke("StopWallChoping", 0.7f);
                                        AudioSource.PlayClipAtPoint(BoomWood, tree.transform.position);
                                    }
                                    else
                                    {
                                        if (!WallChoping.isPlaying)
                                        {
                                            WallChoping.Play();
                                            HitAxe.Play();
                                        }
                                        
                                    }
                                }
                                else if(wallPart != null)
                                {
                                    WoodCounter += 3;
                                    Invoke("WoodEffectPickk", 0.3f);
                                    // Wall parts take 50 per axe hit, far more than the 0.1 props
                                    // take, and are announced by their NameObject value with the
                                    // label Wall.
                                    if (wallPart.MathDamage(50f))
                                    {
                                        wallPart.NameObject();
                                        wallPart.Destorythis();
                                        AudioSource.PlayClipAtPoint(BoomWood, wallPart.transform.position);
                                        this.GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().
                                            RPC("DestoryProp", PhotonTargets.Others, wallPart.NameObject(), "Wall");
                                        Invoke("StopWallChoping", 0.7f);
                                    }
                                    else
                                    {
                                        if (!WallChoping.isPlaying)
                                        {
                                            WallChoping.Play();
                                            HitAxe.Play();
                                        }
                                    }
                                }
                                else
                                {
                                    // When the hit is neither a tree nor a wall part, the chopping
                                    // sound is scheduled to stop. This also runs after a DamProp
                                    // or DamagePropTwo hit, so a second StopWallChoping can be
                                    // queued next to one scheduled above.
                                    Invoke("StopWallChoping", 0.7f);
                                }
                            }
                        }
                        // The shared melee cooldown starts after the axe swing, hit or miss.
                        IsStarFightHand = false;
                    }
                }
            }
            else if (IsFiring5)
            {
                animator.SetBool("Fire", false);
                IsFiring5 = false;
                // Releasing the axe stops the chopping sound 0.7 seconds later if it is still
                // playing.
                if(WallChoping.isPlaying)
                {
                    Invoke("StopWallChoping", 0.7f);
                }
            }
            #endregion

            #region Move && AllTimeFunction

            #region AllTimeFunctionCheck

            // Everything from here to the end of the movement code runs only on the client that
            // owns this player: zip line travel, blood overlay, revive and medicine timers, the
            // shot and swing cooldowns, the reload timer and sprint movement.
            if (this.photonView.isMine)
            {
                if(IsZipLineMode)
                {
                    Debug.Log("ZipLineMode is Active!!");
                    // MoveTowards advances at most 25 units per second toward EndZipLine, height
                    // included.
                    transform.position = Vector3.MoveTowards(transform.position, EndZipLine, Time.deltaTime * 25);
                    // MoveTowards returns the target exactly once the remaining distance fits in
                    // one step, so exact equality on x and z does come true; y is not compared.
                    if ((transform.position.x == EndZipLine.x) && (transform.position.z == EndZipLine.z))
                    {
                        Debug.Log("ZipLineMode is End!!");
                        IsZipLineMode = false;
                        // ChangeClothees goes to every client with the nickname and two fixed
                        // integers once the ride ends. Plane boarding sends the same call with the
                        // same arguments when it ends a ride early.
                        this.GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().RPC("ChangeClothees", PhotonTargets.All, this.photonView.owner.NickName, 0, 5);
                    }
                }
                // The blood overlay stays up for bloodFadeTime seconds while its image cross-fades
                // to fully transparent white over fadeTimeout, ignoring time scale and fading
                // alpha. After the game ends the flag is left set and nothing here runs.
                if(isStartBloodFadeIn)
                {
                    if(!IsGameEnd)
                    {
                        BloodEffect.SetActive(true);
                        colorFadeToit = new Color(1f, 1f, 1f, 0);
                        bloodFadeImage.CrossFadeColor(colorFadeToit, fadeTimeout, true, true);
                        // bloodFadeTime is reset to 1 when the overlay hides, so the next hit gets
                        // a full second again.
                        bloodFadeTime -= Time.deltaTime;
                        if (bloodFadeTime <= 0f)
                        {
                            BloodEffect.SetActive(false);
                            bloodFadeTime = 1f;
                            isStartBloodFadeIn = false;
                        }
                    }
                    
                }
                // Reviving a teammate takes 8 seconds. The label shows the remaining time rounded
                // to one decimal (3.46 shows 3.5), and the ring fill is remaining divided by 8, so
                // 2 seconds left gives 0.25.
                if (HelpFriendHurt)
                {
                    FloatHelpFriendHurt -= Time.deltaTime;
                    CountHealingFriend.SetActive(true);
                    TextCountHealingFriend.text = ((float)(Math.Round(this.FloatHelpFriendHurt, 1))).ToString();
                    CircleMedicieFriend.GetComponent<Image>().fillAmount = this.FloatHelpFriendHurt / 8f;
                    IsHealingFriendNow = true;
                    if (FloatHelpFriendHurt <= 0f)
                    {
                        HelpFriendHurt = false;
                        CountHealingFriend.SetActive(false);
                        FloatHelpFriendHurt = 8f;
                        TextCountHealingFriend.text = "";
                        namefriendtohelphim = "";
                        IsHealingFriendNow = false;
                        // A helper who is crouching has ChrosingButton called once the revive
                        // finishes.
                        if(IsCroshing)
                        {
                            ChrosingButton();
                        }
                    }
                  
                }
                // Being revived takes 7 seconds and continues only while Health stays above -0.5,
                // the same line the damage code draws between knocked down and killed. If Health
                // drops to -0.5 or below, the revive is cancelled and its UI reset without calling
                // RuturnMeToHumen.
                if (HelpFromFriend)
                {
                    if(Health > -0.5f)
                    {
                        FloatHelpFromFriend -= Time.deltaTime;
                        CountHealingHelpFromFriend.SetActive(true);
                        TextCountHealingHelpFromFriend.text = ((float)(Math.Round(this.FloatHelpFromFriend, 1))).ToString();
                        CircleMedicieHelpFromFriend.GetComponent<Image>().fillAmount = this.FloatHelpFromFriend / 7f;
                        IsHealingHelpFromFriendNow = true;
                        if (FloatHelpFromFriend <= 0f)
                        {
                            HelpFromFriend = false;
                            CountHealingHelpFromFriend.SetActive(false);
                            FloatHelpFromFriend = 7f;
                            TextCountHealingHelpFromFriend.text = "";
                            IsHealingHelpFromFriendNow = false;
                            // RuturnMeToHumen runs once, on the frame the 7-second timer finishes.
                            RuturnMeToHumen();
                        }
                    }
                    else
                    {
                        HelpFromFriend = false;
                        CountHealingHelpFromFriend.SetActive(false);
                        FloatHelpFromFriend = 7f;
                        TextCountHealingHelpFromFriend.text = "";
                        IsHealingHelpFromFriendNow = false;
                    }
                  
                }

                // Drinking medicine takes 4 seconds, and the ring fill is remaining divided by 4:
                // 1 second left gives 0.25.
                if (MedicTake)
                {
                    FloatMedicTake -= Time.deltaTime;
                    if (!StartDrink.isPlaying)
                    {
                        StartDrink.Play();
                    }
                    CountHealing.SetActive(true);
                    TextCountHealing.text = ((float)(Math.Round(this.FloatMedicTake, 1))).ToString();
                    CircleMedicie.GetComponent<Image>().fillAmount = this.FloatMedicTake / 4f;
                    // HandMoves is set to 2 on every frame of the drink and back to 0 when it
                    // ends, whether cancelled or completed.
                    animator.SetInteger("HandMoves", 2);
                    // Moving cancels the drink without healing or using up the medicine. This
                    // check runs before the completion check and resets FloatMedicTake to 4, so a
                    // move on the final frame still cancels.
                    if (this.animator.GetBool("IsMove"))
                    {
                        GunPoint.GetComponent<RectTransform>().localScale = new Vector2(1.5f, 1.5f);
                        animator.SetInteger("HandMoves", 0);
                        CountHealing.SetActive(false);
                        StartDrink.Stop();
                        MedicTake = false;
                        FloatMedicTake = 4f;
                        TextCountHealing.text = "";
                        Debug.Log("Medic Cancel!!, Don't Move");
                    }
                    // Completion restores control, heals 0.5 unless IsChicken is set, and uses up
                    // one medicine.
                    if (FloatMedicTake <= 0f)
                    {
                        StartDrink.Stop();
                        animator.SetInteger("HandMoves", 0);
                        CountHealing.SetActive(false);
                        MedicTake = false;
                        FloatMedicTake = 4f;
                        Iscontrol = true;
                        TextCountHealing.text = "";
                        if (!IsChicken)
                        {
                            Health += 0.5f;
                        }
                        MedicineCount--;
                        // Below 1 the count is held at 0, and the icon and label are hidden.
                        if (MedicineCount < 1)
                        {
                            ImageMedice.SetActive(false);
                            MedicineCount = 0;
                            MedicineCountText.text = "";
                        }
                        else
                        {
                            MedicineCountText.text = MedicineCount + "";
                        }
                        // Health is capped at 1 after the heal: 0.7 plus 0.5 gives 1.2, stored as
                        // 1.
                        if (Health > 1f)
                        {
                            Health = 1f;
                        }
                        AfterDrink.Play();
                        AfterDrinkEffect.SetActive(true);
                        // The after-drink effect turns off after 1.5 seconds through
                        // DisAfterDrinkEff.
                        Invoke("DisAfterDrinkEff", 1.5f);
                    }
                }


                // numberList is kept from going below 0.
                if (numberList < 0)
                {
                    numberList = 0;
                }


                // Re-arms the NextFire shot gate. The delay set when NextFire is re-armed applies
                // to the next wait: 0.15 seconds, raised to 1 second when an available slot holds
                // a weapon matching Weapon5BulletList at some index. A weapon swap after a shot
                // therefore takes effect one cycle later.
                if (!NextFire)
                {
                    floatforisstarfire -= Time.deltaTime;
                    if (floatforisstarfire <= 0f)
                    {
                        floatforisstarfire = 0.15f;
                        if(Is1Avalibe)
                        {
                            for (int i = 0; i < WeaponNowList.Length; i++)
                            {
                                // This loop indexes Weapon5BulletList up to WeaponNowList's
                                // length, so Weapon5BulletList needs at least that many entries.
                                if (BagWharHave[0] == Weapon5BulletList[i])
                                {
                                    floatforisstarfire = 1f;
                                }
                            }
                        }
                        if(Is2Avalibe)
                        {
                            for (int i = 0; i < WeaponNowList.Length; i++)
                            {
                                if (BagWharHave[1] == Weapon5BulletList[i])
                                {
                                    floatforisstarfire = 1f;
                                }
                            }
                        }
                        NextFire = true;
                    }
                }
                // NextFire2, the damage gate, re-arms after a flat 1 second whatever the weapon.
                if (!NextFire2)
                {
                    floatforisstarfire2 -= Time.deltaTime;
                    if (floatforisstarfire2 <= 0f)
                    {
                        floatforisstarfire2 = 1f;
                        NextFire2 = true;
                    }
                }
                // IsStarFightHand, shared by both melee inputs and the axe, re-arms after 1
                // second.
                if (!IsStarFightHand)
                {
                    floatIsStartHand -= Time.deltaTime;
                    if (floatIsStartHand <= 0f)
                    {
                        floatIsStartHand = 1f;
                        IsStarFightHand = true;
                    }
                }

                // During a reload the muzzle light is kept off and the Reload trigger is set on
                // every frame. The trigger is reset once 0.25 seconds or less remain, and at zero
                // ReloadStart clears and the timer is set to 3.25 for the next reload.
                if (ReloadStart)
                {
                    FirelightEfeect.SetActive(false);
                    animator.SetTrigger("Reload");
                   
                    
                    FloatforReloadStart -= Time.deltaTime;
                    
                    if (FloatforReloadStart <= 0.25f)
                    {
                        animator.ResetTrigger("Reload");
                    }
                    if (FloatforReloadStart <= 0f)
                    {
                        ReloadStart = false;
                        FloatforReloadStart = 3.25f;
                    }
                }
              
                // CaniPropBuld re-arms 1 second after being cleared.
                if (!CaniPropBuld)
                {
                    floatCaniBuld -= Time.deltaTime;
                    if(floatCaniBuld <= 0f)
                    {
                        CaniPropBuld = true;
                        floatCaniBuld = 1f;
                    }
                }

                #region Movment

                // Sprint moves the player forward in its own local space at 11.2 units per second
                // standing, 8 crouching and 5 prone, sets the matching Speed_f and widens the
                // reticle to 1.5.
                if (IsSpeeeeedMoving)
                {
                    if (IsStanding)
                    {
                        this.animator.SetFloat("Speed_f", 1.8f);
                        base.transform.Translate(0, 0, Time.deltaTime * 11.2f);
                        this.animator.SetBool("IsMove", true);
                        GunPoint.GetComponent<RectTransform>().localScale = new Vector2(1.5f, 1.5f);
                    }
                    else if (IsCroshing)
                    {
                        this.animator.SetFloat("Speed_f", 0.7f);
                        base.transform.Translate(0, 0, Time.deltaTime * 8f);
                        this.animator.SetBool("IsMove", true);
                        GunPoint.GetComponent<RectTransform>().localScale = new Vector2(1.5f, 1.5f);
                    }
                    else if (IsProno)
                    {
                        this.animator.SetFloat("Speed_f", 0.7f);
                        base.transform.Translate(0, 0, Time.deltaTime * 5f);
                        this.animator.SetBool("IsMove", true);
                        GunPoint.GetComponent<RectTransform>().localScale = new Vector2(1.5f, 1.5f);
                    }
                }
                #endregion
            }
           
            #endregion

            #region PlanePlay

            // Plane phase. It runs on every copy where both flags are set, not only the owner's.
            // The first frame does a one-time setup, and the per-frame blocks then handle riding
            // the plane, falling, gliding and the landing frame.
            if (IsStartGame && GONowToPlane)
            {
                // onceforPlane is cleared at the end of this block, so the setup runs once.
                if (onceforPlane)
                {
                    // An active zip line ride is ended here, and the clothing RPC the ride's own
                    // end would have sent goes out instead.
                    if(IsZipLineMode)
                    {
                        IsZipLineMode = false;
                        this.GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().RPC("ChangeClothees", PhotonTargets.All, this.photonView.owner.NickName, 0, 5);
                    }
                    // In axe mode, Axe() is called before the inputs are cleared.
                    if (IsModeAxe)
                    {
                        Axe();
                    }
                    // Joystick input and every action button's pressed state are cleared, then the
                    // action flags themselves, so no shot, swing, throw or rocket carries over
                    // into the plane.
                    GetComponent<JoystickSett>().MoveJoystick.inputVector = new Vector2(0, 0);
                    GetComponent<JoystickSett>().HandButton.Pressed = false;
                    GetComponent<JoystickSett>().Hand2Button.Pressed = false;
                    GetComponent<JoystickSett>().FireButton.Pressed = false;
                    GetComponent<JoystickSett>().FireButton2.Pressed = false;
                    GetComponent<JoystickSett>().AxeButton.Pressed = false;
                    GetComponent<JoystickSett>().GrendButton.Pressed = false;
                    GetComponent<JoystickSett>().RPGButton.Pressed = false;


                    HandAxis = false;
                    HandAxis2 = false;
                    FireAxis = false;
                    FireAxis2 = false;
                    AxeAxis = false;
                    GrendAxis = false;
                    RPGAxis = false;

                    ArrowPlayer.SetActive(false);
                   
                    GameObject.FindGameObjectWithTag("LinePlane").GetComponent<LinePlaneSc>().ShowLine();
                 
                    
                    CanMoveScreen = false;
                    AnimPlayer.ImInAir();
                    // The player is placed at a random point with x between 1360 and 2022, a fixed
                    // height of 33.9 and z between 6958 and 7605; the float form of Random.Range
                    // includes both ends. Control is then taken away.
                    this.gameObject.transform.position = new Vector3(UnityEngine.Random.Range(1360f, 2022f), 33.9f, UnityEngine.Random.Range(6958f, 7605f));
                    Iscontrol = false;
                    this.animator.SetFloat("Speed_f", 0f);
                    AirPlane.SetActive(true);
                    // The plane starts moving, and its mover's turncam flag is set.
                    AirPlane.GetComponent<MoveAirPlaneScr>().StartMove = true;
                    AirPlane.GetComponent<MoveAirPlaneScr>().turncam = true;


                    // Camera follow distance goes to 8 and gravity to 5 for the flight. The
                    // landing handler sets them back to 4.58 and 30.
                    CubeCamera.GetComponent<CubeForCamera>().distance = 8f;
                    CubeCamera.GetComponent<CubeForCamera>().ijumoedandinair = true;
                    AnimPlayer.gravity = 5f;

                    CanvasWhatIHaveWeapons.SetActive(false);
                    JoyStickTool.SetActive(false);
                    State1UI.SetActive(false);
                    IminPlane = true;
                 
                    SCS.HideMap();
                    #region ExitAllOptionBuildAndMore
                    // Building mode is exited, and its panel and three prop buttons are hidden.
                    // State1UI was hidden just above, so it ends up visible when building mode was
                    // on.
                    if (IsModeBuilding)
                    {
                        IsModeBuilding = false;
                        PanalBuilding.SetActive(false);
                        PropUpButton.SetActive(false);
                        PropSquareButton.SetActive(false);
                        PropForwadrButton.SetActive(false);
                        State1UI.SetActive(true);
                    }
                    #endregion

                    AudiLisMainCamera.enabled = false;
                    SpeeedButton.SetActive(false);
                    // When sprinting, SpeeeeedMoving() is called after the sprint button is
                    // hidden.
                    if (IsSpeeeeedMoving)
                    {
                        SpeeeeedMoving();
                    }
                    #region Fake Intro Plane
                    MoFaIntPlaStart = false;
                    FaIntPlay = 76 - AIPlaInt;
                    #endregion
                    SettingButtonn.SetActive(false);
                    ExitSettingButton();
                    Destroy(GameObject.Find("Gedar"));
                    Destroy(GameObject.Find("CharFakeFake"));
                    WoodCounter = 10;
                    // Wood is set to 10 and the player is turned to yaw -90 for the flight.
                    transform.localRotation = Quaternion.Euler(0f, -90f, 0f);
                    countdown.text = "";
                    GameObject.FindGameObjectWithTag("FakeMap").GetComponent<ActiveFaMap>().ActiveFaaMap();
                    SCS.IsHideAll = true;
                    // The camera tagged MainCamera is disabled. Camera.main returns only an
                    // enabled camera with that tag, so later Camera.main calls depend on another
                    // such camera being enabled.
                    GameObject.FindGameObjectWithTag("MainCamera").GetComponent<Camera>().enabled = false;
                    Destroy(GameObject.FindGameObjectWithTag("FaPla"));
                    // CheckValueNagesFromSCS starts repeating every second; nothing in this method
                    // cancels it.
                    InvokeRepeating("CheckValueNagesFromSCS", 0f, 1f);
                    onceforPlane = false;
                }
                // While on the plane, the in-air animation is refreshed and the minimap hidden on
                // every frame. The plane's x position drives the sequence: the jump button appears
                // at 2500 or below, and at 700 or below the player jumps automatically.
                if (IminPlane)
                {

                    AnimPlayer.ImInAir();
                   
                    MiniMap.SetActive(false);
                    if (AirPlane.transform.position.x <= 2500f)
                    {
                        JumpButton.SetActive(true);
                        // The parachute script starts repeating every second on the first frame
                        // the jump button shows; OnceForManWithParashot limits this to once per
                        // flight.
                        if (OnceForManWithParashot)
                        {
                            InvokeRepeating("ManForParashotScript", 0f, 1f);
                            OnceForManWithParashot = false;
                        }
                    }
                    if (AirPlane.transform.position.x <= 700)
                    {
                        Debug.Log("I Jumped Automatic");
                        // Jump() and the cancel run on every frame that IminPlane is still true
                        // with the plane at or below 700.
                        Jump();
                        CancelInvoke("ManForParashotScript");
                    }
                }
                // After the jump, forinaircount counts down. Landing needs it to round to 0 or
                // less, the glider to be open and the character controller to be grounded.
                if(IjumpedAndImInAir)
                {
                    animator.SetBool("IsMove", true);
                    GunPoint.GetComponent<RectTransform>().localScale = new Vector2(1.5f, 1.5f);
                    MiniMap.SetActive(true);
                    forinaircount -= Time.deltaTime;
                    // RoundToInt rounds halves to even, so 0.5 left counts as 0 and 0.6 left does
                    // not.
                    if (Mathf.RoundToInt(forinaircount) <= 0 && ImInGlider && AnimPlayer.controller.isGrounded)
                    {
                        Iminearth = true;
                    }
                    // Below height 500 the glider opens: hanging animation, an ActiveGlider RPC
                    // with 1 sent once, HideUnderHouseTemp scheduled 10 seconds out, and the
                    // opening sound played once until the landing handler allows it again.
                    if (transform.position.y < 500)
                    {
                        animator.SetBool("Fly", false);
                        animator.SetBool("Hanging", true);
                        animator.ResetTrigger("Grounded");
                        if (OnceGlideGilde)
                        {
                            this.gameObject.GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().RPC("ActiveGlider", PhotonTargets.All, this.photonView.owner.NickName, 1);
                            Invoke("HideUnderHouseTemp", 10f);
                            OnceGlideGilde = false;
                        }
                        if (IsCanSoundGlider)
                        {
                            AudioSource.PlayClipAtPoint(OpenGlider, transform.position);
                            IsCanSoundGlider = false;
                        }
                        // ImInGlider is one of the landing conditions checked above, so a landing
                        // can only be detected from the frame after the glider opens.
                        ImInGlider = true;
                    }
                    
                }
                #region IMINEARTH

                // One-shot landing handler, run in the same frame Iminearth is set and cleared at
                // its end. It restores the normal camera distance, gravity and UI, closes the
                // glider on all clients and starts the timed follow-up calls.
                if (Iminearth)
                {
                    Camera.main.GetComponent<PerLayerCulling>().distanceMultiplier = 1f;
                    // underhousebuld is destroyed if it still exists, and IsDestoryTemp records
                    // that this happened.
                    if (underhousebuld != null)
                    {
                        Destroy(underhousebuld);
                        IsDestoryTemp = true;
                    }
                    GameObject.FindGameObjectWithTag("LinePlane").GetComponent<LinePlaneSc>().HideLine();

                    Debug.Log("I'm In Earth");
                    SCS.IsCanHidePartsMap = true;
                    this.gameObject.GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().RPC("ActiveGlider", PhotonTargets.All, this.photonView.owner.NickName, 0);
                    IsCanSoundGlider = true;
                    CubeCamera.GetComponent<CubeForCamera>().distance = 4.58f;
                    CubeCamera.GetComponent<CubeForCamera>().ijumoedandinair = false;
                    Destroy(CubeForSenWhenIamInAir);
                    AnimPlayer.gravity = 30f;
                    // Only the master client picks the zone number and sends the blue zone and
                    // StartNages RPCs, each guarded by a null check on its manager.
                    if (PhotonNetwork.isMasterClient)
                    {
                        // The integer form of Random.Range excludes the upper bound, so
                        // RandomNumber is 1 to 10.
                        RandomNumber = UnityEngine.Random.Range(1, 11);
                        if(fxMaBlueMap!=null)
                        {
                            fxMaBlueMap.GetComponent<PhotonView>().RPC("ActiveBlueZone", PhotonTargets.All, true, RandomNumber);
                        }
                        if (fxManeger != null)
                        {
                            fxManeger.GetComponent<PhotonView>().RPC("StartNages", PhotonTargets.All, true);
                        }

                        // StellNotSend is set only on the master client.
                        StellNotSend = true;

                    }

                    SpeeedButton.SetActive(true);
                    this.CanvasWhatIHaveWeapons.SetActive(true);
                    IjumpedAndImInAir = false;
                    this.StartDeathFakePlay = true;
                    JumpPlayerinEarthButton1.SetActive(true);
                    HandButton1.SetActive(true);
                    HandButton2.SetActive(true);
                    State1UI.SetActive(true);
                    // The far clip plane becomes 500 and the camera clears to the skybox on
                    // landing.
                    Camera.main.farClipPlane = 500f;
                    Camera.main.clearFlags = CameraClearFlags.Skybox;
                    CancelInvoke("ManForParashotScript");
                    animator.SetBool("Fly", false);
                    animator.SetBool("Hanging", false);
                    animator.SetBool("IsMove", false);
                    GunPoint.GetComponent<RectTransform>().localScale = new Vector2(1f, 1f);
                    animator.SetBool("InEarthAfterFly", true);
                    ImInGlider = false;

                    // StopSendYourClother is set here, and CanSendTag and CanSendName are cleared
                    // below. The delayed calls run at 2, 10 and 30 seconds, plus StartReadyBot
                    // after TimeCreaBot.
                    StopSendYourClother = true;
                    Invoke("ResendMyTag", 10f);
                    Invoke("CheckIfImasterAndPlayerNotCircleBlue", 30f);
                    Invoke("StartReadyBot", TimeCreaBot);
                    Invoke("EnableItems", 2f);
                    // HideWind goes to every client with the owner's nickname.
                    this.GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().RPC("HideWind", PhotonTargets.All, this.photonView.owner.NickName);


                    CanSendTag = false;
                    CanSendName = false;


                    // Clearing Iminearth here, together with IjumpedAndImInAir above, keeps the
                    // landing handler from running again on later frames.
                    Iminearth = false;
                }
                #endregion
            }
            #endregion
            #endregion
        }
       
    }
}
