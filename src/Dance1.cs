/*
 * On entering this animator state, plays the shared dance sound through the Sounds object held by
 * WeaponLinker.
 */
using UnityEngine;

public class Dance1 : StateMachineBehaviour
{
	public override void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
	{
		this.Soundds = animator.gameObject.GetComponent<WeaponLinker>().Sounds;
		// Skips playback if no Sounds object is linked.
		if (this.Soundds != null)
		{
			this.Soundds.GetComponent<SoundsSrcipt>().Dance1and2and6();
		}
	}

	private GameObject Soundds;
}
