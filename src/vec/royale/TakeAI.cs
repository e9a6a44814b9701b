using UnityEngine;

namespace vec.royale
{
    public class TakeAI : MonoBehaviour
    {
        public float Health = 1f;
        bool IsDead;

        // Every client names the bot alike, after its PhotonView, so kills and the kill feed tell bots apart.
        void Start()
        {
            name = "Bot" + GetComponent<PhotonView>().viewID;
        }

        [PunRPC]
        public void TakeDamageAI(float damage)
        {
            Health -= damage;
            Debug.Log("i am Ai And I Taked Damage :(");
            CheckDeath();
        }

        public void RpgOrGrendleDamage(float damage, float dir)
        {
            TakeDamageAI(damage);
        }

        void CheckDeath()
        {
            if (Health <= -0.5f && IsDead == false)
            {
                IsDead = true;
                Debug.Log("Bot dead: " + name);
                Destroy(gameObject, 2f);
            }
        }
    }
}
