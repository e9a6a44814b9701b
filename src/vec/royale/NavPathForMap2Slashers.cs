/*
 * Drives a networked AI fighter through a fixed sequence: a start countdown picks a random team,
 * tags the object and teleports it into that team's spawn strip, after which it chases enemy
 * positions on a NavMeshAgent. While fighting it alternates about every 60 seconds between a
 * ranged mode (weapon shown, 30-unit stop distance) and a close mode (5-unit stop distance). Both
 * modes hit with a raycast and send a TakeDamagee RPC to opposite-tagged targets, then wait a
 * random cooldown. A separate timer flips which of two mirrored branches picks the enemy to chase.
 * Tag, Health, fire-effect and weapon flags are synced through OnPhotonSerializeView and applied
 * to objects at the end of each Update.
 */
using System;
using UnityEngine;
using UnityEngine.AI;
using Photon;

namespace vec.royale
{
    public class NavPathForMap2Slashers : Photon.PunBehaviour,IPunObservable
    {
        public NavMeshAgent agentt;
        Animator animator;

        bool turnOnSlasherMode;
        bool SlasherMode;
        public GameObject weapon;
        float time_slashers = 60;
        public float time_startMove = 5;
        public float time_death;

        bool canFight = true;

        public GameObject aiplayer;

        float time_Change_TargetEnimes = 10;
        public float range = 100.0f;
        bool teamChosen;
        bool needsPlacing = true;

        public int team1orteam2;
        public string Tag;
        public GameObject[] targetEnimes;
        public int RandomEnemy;
        /// <summary>
        /// Paired flags for the two target-selection branches; each branch re-arms the other's
        /// pair, so every flip of changeTarger allows exactly one fresh random pick and one list
        /// refresh.
        /// </summary>
        bool pickNewEnemy1 = true, pickNewEnemy2 = true;
        bool refreshEnemies1 = true, refreshEnemies2 = true;
        public float Health = 1.0f;
        bool changeTarger;
        Vector3 targetPosition;
        bool startSetTarger;

        public GameObject ME;

        bool canShoot = true;
        float timeNextShot = 2f;
        public GameObject PointFireShoot;
        public bool FireFxBoolActive;
        public GameObject FireFX;

        public bool shotgunActive1;
        // Start is called before the first frame update
        void Start()
        {
            // Placeholder goal, a random point within 400 units of the origin, used until the
            // first target flip sets startSetTarger.
            targetPosition = UnityEngine.Random.insideUnitSphere * 400; 
            animator = GetComponent<Animator>();
            turnOnSlasherMode = false;

            animator.SetFloat("Speed_f", 0);
            if (FireFX != null)
            {
                FireFxBoolActive = false;
            }
            if (weapon == null)
            {
                Debug.LogError("<Color=Red><a>Missing</a></Color> shotgun weapon Reference.", this);
                return;
            }
            shotgunActive1 = false;
        }

        // Update is called once per frame
        void Update()
        {
            // Death is handled once: the agent stops, ME is destroyed after 5 seconds, and
            // disabling this component keeps Update from running again during that delay.
            if (Health <= 0)
            {
                animator.SetTrigger("Death_b");
                agentt.Stop();
                Debug.Log("I dead :(");
                Destroy(ME, 5);
                enabled = false;
                return;
            }

            // Tag can arrive from the network stream, so copies that do not own the object also
            // get the team tag here.
            if (Tag != "")
            {
                gameObject.tag = Tag;
            }

            time_startMove -= Time.deltaTime;
            int startMoveSeconds = Mathf.RoundToInt(time_startMove);
            // Between rounded values 4 and 3 the team is re-rolled every frame; Random.Range(1, 3)
            // with ints only returns 1 or 2. With the default time_startMove of 5 this starts
            // after about half a second.
            if (startMoveSeconds <= 4 && !teamChosen)
            {
                team1orteam2 = UnityEngine.Random.Range(1, 3);
            }
            // Once the rounded countdown reaches 2, the latest roll is locked in and teamChosen
            // stops further rolls; team 2 starts in ranged mode, team 1 in close mode.
            if (startMoveSeconds <= 2 && !teamChosen)
            {
                if (team1orteam2 == 1)
                {
                    SlasherMode = false;
                    turnOnSlasherMode = true;
                    Tag = "Team1";
                    teamChosen = true;
                }
                else
                {
                    SlasherMode = true;
                    turnOnSlasherMode = true;
                    Tag = "Team2";
                    teamChosen = true;
                }
            }

            // Runs once, when the countdown reaches 0: the enemy list is taken from the other
            // team's tag, and the bot is dropped into its side's spawn strip, team 1 at z -92.5 to
            // -87 and team 2 at z 142.42 to 145.6, turned 180 degrees to face the other side.
            if (startMoveSeconds<=0 && needsPlacing)
            {
                if(team1orteam2 == 1)
                {
                    targetEnimes = GameObject.FindGameObjectsWithTag("Team2");
                    transform.position = new Vector3(UnityEngine.Random.RandomRange(-228.16f, -201.93f), 0.0f, UnityEngine.Random.RandomRange(-92.5f, -87f));
                    needsPlacing = false;
                }
                if (team1orteam2 == 2)
                {
                    targetEnimes = GameObject.FindGameObjectsWithTag("Team1"); 
                    transform.position = new Vector3(UnityEngine.Random.RandomRange(-227.01f, -200.65f), 0.0f, UnityEngine.Random.RandomRange(142.42f, 145.6f));
                    transform.Rotate(0,180,0);
                    needsPlacing = false;
                }
            }

            // Combat starts only after a team is chosen, because turnOnSlasherMode is set there.
            if (turnOnSlasherMode && canFight)
            {
                if (SlasherMode)
                {
                    agentt.SetDestination(targetPosition);
                    animator.SetFloat("Speed_f", 0.6f);
                    animator.SetInteger("WeaponType_int", 4);
                    shotgunActive1 = true;
                    transform.LookAt(targetPosition);  
                    
                    // Inside 30 units the bot halts and fires if the cooldown allows; outside, the
                    // agent resumes moving.
                    if (Vector3.Distance(targetPosition, transform.position) <= 30.0f)
                    {
                        agentt.Stop();
                        animator.SetFloat("Speed_f", 0);
                        if(canShoot)
                        {
                            animator.SetTrigger("Shoot_b");
                            RaycastHit hit;
                            if (Physics.Raycast(PointFireShoot.transform.position, PointFireShoot.transform.forward, out hit, range))
                            {
                                Debug.Log("Iam AI And i Shoot: " + hit.transform.name);
                                FireFxBoolActive = true;

                                // Only targets tagged differently from this object take damage,
                                // and only if they carry FxDamage2. The RPC goes AllBuffered with
                                // 0.3 damage and the signed angle between the hit object's forward
                                // and the direction back to the shooter.
                                if (hit.transform.tag != null)// i can only damage ai and player ME.
                                {
                                    if (hit.transform.tag != gameObject.tag)
                                    {
                                        FxDamage2 victim = hit.transform.GetComponent<FxDamage2>();
                                        if (victim != null)
                                        {
                                            PhotonView photonView = victim.GetComponent<PhotonView>();
                                            photonView.RPC("TakeDamagee", PhotonTargets.AllBuffered, 0.3f, Vector3.SignedAngle(transform.position - hit.transform.position, hit.transform.forward, Vector3.up));
                                        }
                                    }
                                }
                            }
                            // Starts the cooldown that the block near the end of Update counts
                            // down.
                            canShoot = false;
                        }
                        else
                        {
                            animator.ResetTrigger("Shoot_b");
                        }
                    }
                    else
                    {
                        agentt.Resume();
                    }
                }
                // Close mode: weapon type 0 while walking, 12 while striking, and a 5-unit ray
                // instead of range.
                if (!SlasherMode)
                {
                    agentt.SetDestination(targetPosition);
                    animator.SetFloat("Speed_f", 0.6f);
                    animator.SetInteger("WeaponType_int", 0);
                    shotgunActive1 = false;
                    transform.LookAt(targetPosition);
                    if (Vector3.Distance(targetPosition, transform.position) <= 5.0f)
                    {
                        agentt.Stop();
                        animator.SetFloat("Speed_f", 0);
                        if(canShoot)
                        {
                            animator.SetInteger("WeaponType_int", 12);
                            RaycastHit hit;
                            if (Physics.Raycast(PointFireShoot.transform.position, PointFireShoot.transform.forward, out hit, 5))
                            {
                                Debug.Log("Iam AI And i Shoot: " + hit.transform.name);
                                FireFxBoolActive = true;

                                if (hit.transform.tag != null)// i can only damage ai and player ME.
                                {
                                    if (hit.transform.tag != gameObject.tag)
                                    {
                                        FxDamage2 victim = hit.transform.GetComponent<FxDamage2>();
                                        if (victim != null)
                                        {
                                            PhotonView photonView = victim.GetComponent<PhotonView>();
                                            photonView.RPC("TakeDamagee", PhotonTargets.AllBuffered, 0.3f, Vector3.SignedAngle(transform.position - hit.transform.position, hit.transform.forward, Vector3.up));
                                        }
                                    }
                                }
                            }
                            canShoot = false;
                        }
                        else
                        {
                            animator.SetInteger("WeaponType_int", 0);
                        }
                    }
                    else
                    {
                        agentt.Resume();
                    }
                }
                // The mode flips whenever the rounded timer reaches 0, then restarts at 60.
                time_slashers -= Time.deltaTime;
                int switchSeconds = Mathf.RoundToInt(time_slashers);
                if (switchSeconds <= 0)
                {
                    SlasherMode = !SlasherMode;
                    time_slashers = 60;
                }
            }

            if(startSetTarger)
            {
                // While the index points at a live enemy, targetPosition follows it every frame.
                // If that enemy is destroyed, or the list is empty (Range(0, 0) returns 0 and 0 <
                // 0 fails), the list is fetched again once and a new index rolled. Example: three
                // enemies, index 2 dies; the refetch returns two and the index is rolled from 0–1.
                if (changeTarger)
                {
                    pickNewEnemy2 = true;
                    refreshEnemies2 = true;

                    if(pickNewEnemy1)
                    {
                        RandomEnemy = UnityEngine.Random.Range(0, targetEnimes.Length);
                        pickNewEnemy1 = false;
                    }

                    if (RandomEnemy < targetEnimes.Length && targetEnimes[RandomEnemy] != null)
                    {
                        targetPosition = targetEnimes[RandomEnemy].transform.position;
                        refreshEnemies1 = true;
                    }
                    else if (refreshEnemies1)
                    {
                        if (team1orteam2 == 1)
                        {
                            targetEnimes = GameObject.FindGameObjectsWithTag("Team2");
                            RandomEnemy = UnityEngine.Random.Range(0, targetEnimes.Length);
                            refreshEnemies1 = false;
                        }
                        else
                        {
                            targetEnimes = GameObject.FindGameObjectsWithTag("Team1");
                            RandomEnemy = UnityEngine.Random.Range(0, targetEnimes.Length);
                            refreshEnemies1 = false;
                        }
                    }
                }

                // Mirror of the branch above, using the second set of flags, so a timer flip
                // forces a new random pick.
                if (!changeTarger)
                {
                    pickNewEnemy1 = true;
                    refreshEnemies1 = true;

                    if(pickNewEnemy2)
                    {
                        RandomEnemy = UnityEngine.Random.Range(0, targetEnimes.Length);
                        pickNewEnemy2 = false;
                    }

                    if (RandomEnemy < targetEnimes.Length && targetEnimes[RandomEnemy] != null)
                    {
                        targetPosition = targetEnimes[RandomEnemy].transform.position;
                        refreshEnemies2 = true;
                    }
                    else if(refreshEnemies2)
                    {
                        if (team1orteam2 == 1)
                        {
                            targetEnimes = GameObject.FindGameObjectsWithTag("Team2");
                            RandomEnemy = UnityEngine.Random.Range(0, targetEnimes.Length);
                            refreshEnemies2 = false;
                        }
                        else
                        {
                            targetEnimes = GameObject.FindGameObjectsWithTag("Team1");
                            RandomEnemy = UnityEngine.Random.Range(0, targetEnimes.Length);
                            refreshEnemies2 = false;
                        }
                    }
                }
            }
            
            // With the initial 10 seconds the first flip comes after about 9.5 seconds; afterwards
            // Random.Range with ints gives a whole-second delay of 15 to 29.
            time_Change_TargetEnimes -= Time.deltaTime;
            int changeTargetSeconds = Mathf.RoundToInt(time_Change_TargetEnimes);
            if (changeTargetSeconds <= 0)
            {
                startSetTarger = true;
                changeTarger = !changeTarger;
                time_Change_TargetEnimes = UnityEngine.Random.Range(15, 30);
            }
            // The fire effect stays on until the timer drops to 1, then the next delay is chosen
            // by the current mode: 2–10 s ranged, 7–15 s close. Example: a delay of 8 keeps the
            // effect visible for about 7 seconds after the next shot.
            if (!canShoot)
            {

                timeNextShot -= Time.deltaTime;

                if (timeNextShot <= 1.0f)
                {
                    FireFxBoolActive = false;
                }
                if (timeNextShot <= 0f)
                {
                    if(SlasherMode)
                    {
                        timeNextShot = UnityEngine.Random.Range(2f, 10f);
                    }
                    if (!SlasherMode)
                    {
                        timeNextShot = UnityEngine.Random.Range(7f, 15f);
                    }
                    canShoot = true;
                }
            }

            // Applying the flags each frame lets copies that only receive them over the network
            // show the same effect and weapon state.
            if (FireFX != null)
            {
                FireFX.SetActive(FireFxBoolActive);
            }
            if (weapon != null)
            {
                weapon.SetActive(shotgunActive1);
            }
        }

        /// <summary>
        /// Health starts at 1.0, so four 0.3 hits (1.0, 0.7, 0.4, 0.1, -0.2) bring it to 0 or below
        /// and trigger the death branch.
        /// </summary>
        [PunRPC]
        public void TakeDamagee(float damage, float angle)
        {
            Health -= damage;
        }

        /// <summary>
        /// Read order must match write order exactly: Tag, Health, FireFxBoolActive,
        /// shotgunActive1.
        /// </summary>
        public void OnPhotonSerializeView(PhotonStream stream, PhotonMessageInfo info)
        {
            if (stream.isWriting)
            {
                stream.SendNext(Tag);
                stream.SendNext(Health);
                stream.SendNext(FireFxBoolActive);
                stream.SendNext(shotgunActive1);
            }
            else
            {
                Tag = (string)stream.ReceiveNext();
                Health = (float)stream.ReceiveNext();
                FireFxBoolActive = (bool)stream.ReceiveNext();
                shotgunActive1 = (bool)stream.ReceiveNext();
            }
        }

    }
}
