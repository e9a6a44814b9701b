using UnityEngine;

namespace vec.royale
{
    public class TakeAI : MonoBehaviour
    {
        public float Health = 1f;
        bool IsDead;

        [PunRPC]
        public void TakeDamageAI(float damage)
        {
            if (PhotonNetwork.isMasterClient)
            {
                Health -= damage;
                Debug.Log("i am Ai And I Taked Damage :(");
                CheckDeath();
            }
        }

        public void RpgOrGrendleDamage(float damage, float dir)
        {
            if (PhotonNetwork.isMasterClient)
            {
                Health -= damage;
                Debug.Log("i am Ai And I Taked Damage :(");
                CheckDeath();
            }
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
