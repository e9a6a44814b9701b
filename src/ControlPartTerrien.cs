/*
 * Shows or hides one map piece and its optional companion objects from global state flags, camera
 * distance and the graphics API. Start caches the state controller and camera, flags OpenGLES3,
 * Direct3D11 and Direct3D12 devices as supporting PartTerrien2, and schedules two repeating
 * checks. Check picks visibility and decides whether PartTerrien's own MeshRenderer or
 * PartTerrien2 draws. On other APIs it also swaps materials by distance. CheckStartOnPlane polls
 * until hiding is disallowed, shows everything once, then stops itself.
 */
using System;
using UnityEngine;

public class ControlPartTerrien : MonoBehaviour
{
	private void Start()
	{
		this.SCS = GameObject.FindGameObjectWithTag("StateControl").GetComponent<StateControlScript>();
		this.main = Camera.main;
		// Random.Range is evaluated once here, so each instance keeps one fixed period between 3
		// and 5 seconds.
		base.InvokeRepeating("Check", 0f, UnityEngine.Random.Range(3f, 5f));
		base.InvokeRepeating("CheckStartOnPlane", 0f, 0.3f);
		// Concatenating the enum yields its name, such as "Direct3D11", which the substring tests
		// below match.
		this.whatgraphic = string.Concat(SystemInfo.graphicsDeviceType);
		if (this.whatgraphic.Contains("OpenGLES3") || this.whatgraphic.Contains("Direct3D12") || this.whatgraphic.Contains("Direct3D11"))
		{
			this.SupportNewTerrien = true;
			Debug.Log("New Terrien supported: " + this.whatgraphic);
			return;
		}
		this.SupportNewTerrien = false;
		Debug.Log("New Terrien  Not supported: " + this.whatgraphic);
	}

	private void Check()
	{
		// IsHideAll overrides every other flag: everything is hidden and MustApper is cleared.
		if (!this.SCS.IsHideAll)
		{
			if (this.SCS.IsCanHidePartsMap)
			{
				// MustApper forces visibility regardless of camera distance.
				if (this.MustApper)
				{
					this.PartTerrien.SetActive(true);
					if (this.SupportNewTerrien)
					{
						if (this.PartTerrien2 != null)
						{
							this.PartTerrien2.SetActive(true);
							// PartTerrien stays active but its renderer is off, so only
							// PartTerrien2 draws. If PartTerrien2 is null, neither the renderer
							// nor PartOtherIfHast is changed.
							this.PartTerrien.GetComponent<MeshRenderer>().enabled = false;
							if (this.PartOtherIfHast != null)
							{
								this.PartOtherIfHast.SetActive(true);
								return;
							}
						}
					}
					else
					{
						this.PartTerrien.GetComponent<MeshRenderer>().enabled = true;
						if (this.PartTerrien2 != null)
						{
							this.PartTerrien2.SetActive(false);
						}
						if (this.PartOtherIfHast != null)
						{
							this.PartOtherIfHast.SetActive(true);
							return;
						}
					}
				}
				else
				{
					// For example, at 650 units from the camera the piece is hidden, and at 450 it
					// is shown.
					if (Vector3.Distance(base.transform.position, this.main.transform.position) > 600f)
					{
						this.PartTerrien.SetActive(false);
						if (this.PartOtherIfHast != null)
						{
							this.PartOtherIfHast.SetActive(false);
						}
						if (this.SupportNewTerrien)
						{
							if (this.PartTerrien2 != null)
							{
								this.PartTerrien2.SetActive(false);
								this.PartTerrien.GetComponent<MeshRenderer>().enabled = false;
								return;
							}
						}
						else
						{
							this.PartTerrien.GetComponent<MeshRenderer>().enabled = false;
							if (this.PartTerrien2 != null)
							{
								this.PartTerrien2.SetActive(false);
							}
							return;
						}
					}
					else
					{
						this.PartTerrien.SetActive(true);
						if (this.PartOtherIfHast != null)
						{
							this.PartOtherIfHast.SetActive(true);
						}
						if (this.SupportNewTerrien)
						{
							if (this.PartTerrien2 != null)
							{
								this.PartTerrien2.SetActive(true);
								this.PartTerrien.GetComponent<MeshRenderer>().enabled = false;
								return;
							}
						}
						else
						{
							this.PartTerrien.GetComponent<MeshRenderer>().enabled = true;
							if (this.PartTerrien2 != null)
							{
								this.PartTerrien2.SetActive(false);
							}
							// On other APIs, 300 to 600 units uses LowMa and 300 or less uses
							// HighMa; at 400 units LowMa is applied.
							if (Vector3.Distance(base.transform.position, this.main.transform.position) > 300f)
							{
								this.PartTerrien.GetComponent<MeshRenderer>().material = this.LowMa;
								return;
							}
							this.PartTerrien.GetComponent<MeshRenderer>().material = this.HighMa;
							return;
						}
					}
				}
			}
			else
			{
				// When parts may not be hidden, everything is shown whatever MustApper or the
				// distance is.
				this.PartTerrien.SetActive(true);
				if (this.PartOtherIfHast != null)
				{
					this.PartOtherIfHast.SetActive(true);
				}
				if (this.SupportNewTerrien)
				{
					if (this.PartTerrien2 != null)
					{
						this.PartTerrien2.SetActive(true);
						this.PartTerrien.GetComponent<MeshRenderer>().enabled = false;
						return;
					}
				}
				else
				{
					if (this.PartTerrien2 != null)
					{
						this.PartTerrien2.SetActive(false);
					}
					this.PartTerrien.GetComponent<MeshRenderer>().enabled = true;
					return;
				}
			}
		}
		else
		{
			// Because MustApper is cleared, the piece follows the distance rules once IsHideAll is
			// lifted, rather than being forced visible.
			this.MustApper = false;
			this.PartTerrien.SetActive(false);
			if (this.PartOtherIfHast != null)
			{
				this.PartOtherIfHast.SetActive(false);
			}
			if (this.SupportNewTerrien)
			{
				if (this.PartTerrien2 != null)
				{
					this.PartTerrien2.SetActive(false);
					this.PartTerrien.GetComponent<MeshRenderer>().enabled = false;
					return;
				}
			}
			else
			{
				this.PartTerrien.GetComponent<MeshRenderer>().enabled = false;
				if (this.PartTerrien2 != null)
				{
					this.PartTerrien2.SetActive(false);
				}
			}
		}
	}

	private void CheckStartOnPlane()
	{
		// While IsCanHidePartsMap is true, nothing changes and the 0.3 s polling continues.
		if (!this.SCS.IsCanHidePartsMap)
		{
			this.PartTerrien.SetActive(true);
			if (this.PartOtherIfHast != null)
			{
				this.PartOtherIfHast.SetActive(true);
			}
			if (this.SupportNewTerrien)
			{
				if (this.PartTerrien2 != null)
				{
					this.PartTerrien2.SetActive(true);
					this.PartTerrien.GetComponent<MeshRenderer>().enabled = false;
				}
			}
			else
			{
				this.PartTerrien.GetComponent<MeshRenderer>().enabled = true;
				if (this.PartTerrien2 != null)
				{
					this.PartTerrien2.SetActive(false);
				}
			}
			// Cancelled only after the one-time visible setup, so later visibility is left to
			// Check.
			base.CancelInvoke("CheckStartOnPlane");
		}
	}

	private Camera main;

	public GameObject PartTerrien;

	public GameObject PartTerrien2;

	public GameObject PartOtherIfHast;

	private StateControlScript SCS;

	public Material HighMa;

	public Material LowMa;

	public bool MustApper;

	/// <summary>
	/// Start always overwrites this default from the detected graphics API.
	/// </summary>
	public bool SupportNewTerrien = true;

	public string whatgraphic;
}
