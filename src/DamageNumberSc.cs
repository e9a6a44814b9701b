/*
 * Keeps a UI text showing Damage placed over this object's screen position.
 */
using UnityEngine;
using UnityEngine.UI;

public class DamageNumberSc : MonoBehaviour
{
	private void Start()
	{
		this.cammm = GameObject.FindGameObjectWithTag("MainCamera").GetComponent<Camera>();
		this.Te.text = this.Damage + "";
	}

	private void Update()
	{
		if (this.cammm.enabled)
		{
			// While the camera is disabled, the label stays at the last computed screen position.
			this.screenPos = this.cammm.WorldToScreenPoint(base.transform.position);
		}
		this.Textttt.transform.position = this.screenPos;
	}

	private Vector3 screenPos;

	private Camera cammm;

	public GameObject Textttt;

	public Text Te;

	public int Damage;
}
