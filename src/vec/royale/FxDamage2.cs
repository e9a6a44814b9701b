using Photon;
using UnityEngine;

namespace vec.royale
{
    public class FxDamage2 : PunBehaviour
    {
       
        TakeAI pmForAI;
        PlayerSettingScriptNow pm;
        // Start is called before the first frame update
        void Start()
        {
           pm =  transform.GetComponent<PlayerSettingScriptNow>();
            if(pm == null)
            {
                Debug.Log("I am AI so i dont have playerManager");
            }

        }

        // Update is called once per frame
        void Update()
        {
            
        
        }
    }
}
