/*
 * Moves the camera along x during play, stepping forward while following and pulling back when
 * following stops. Update does nothing while camerastop is true, and Awake sets it true, so other
 * code must clear it to start movement. ActivateCamera returns the camera to its Awake position
 * and re-arms the follow and back flags for another run.
 */
using System.Collections;
using UnityEngine;

public class CameraFollow : MonoBehaviour
{
	private void Awake()
	{
		this.startpos = base.transform.position;
		this.camerastop = true;
		this.cameraback = true;
		this.camerafollow = true;
		CameraFollow.instance = this;
	}

	private void Start()
	{
		this.offset = base.transform.position - this.target.position;
	}

	private void Update()
	{
		if (!this.camerastop)
		{
			this.dist = Vector3.Distance(base.transform.position, this.target.position);
			if (this.camerafollow)
			{
				this.Follow();
			}
			else
			{
				this.CameraBack();
			}
			// Past 14 units from the target, an extra forward lerp runs on top of Follow or
			// CameraBack to close the gap.
			if (this.dist > 14f)
			{
				base.transform.position = Vector3.Lerp(base.transform.position, new Vector3(base.transform.position.x + 1f, base.transform.position.y, base.transform.position.z), Time.deltaTime * 2f);
			}
		}
	}

	public void Follow()
	{
		// A set follow flag skips exactly one frame's forward step and is then cleared.
		if (this.follow)
		{
			this.follow = false;
		}
		else
		{
			// The lerp target is only 0.2 ahead, so each frame moves a fraction of that: at 60 fps
			// t is about 0.0167 * 2.25 = 0.0375, roughly 0.0075 units.
			base.transform.position = Vector3.Lerp(base.transform.position, new Vector3(base.transform.position.x + 0.2f, base.transform.position.y, base.transform.position.z), Time.deltaTime * 2.25f);
		}
	}

	public void CameraBack()
	{
		if (this.cameraback)
		{
			base.transform.position = Vector3.Lerp(base.transform.position, new Vector3(base.transform.position.x - 0.2f, base.transform.position.y, base.transform.position.z), Time.deltaTime * 20f);
			// Pulling back continues every frame until this coroutine clears cameraback after half
			// a second, which stops CameraBack.
			base.StartCoroutine(this.StopBackCamera(0.5f));
			MyTouch.instance.Playstart = false;
			this.weight.SetActive(true);
		}
	}

	public IEnumerator StopBackCamera(float time)
	{
		yield return new WaitForSeconds(time);
		this.cameraback = false;
		yield break;
	}

	/// <summary>
	/// Any pull-back offset is discarded here by snapping back to startpos.
	/// </summary>
	public void ActivateCamera()
	{
		base.transform.position = this.startpos;
		this.cameraback = true;
		this.camerafollow = true;
	}

	[SerializeField]
	public Transform target;

	public Vector3 offset;

	public static CameraFollow instance;

	public bool follow;

	public bool cameraback;

	public GameObject weight;

	[HideInInspector]
	public bool camerafollow = true;

	[HideInInspector]
	public bool camerastop = true;

	public Vector3 startpos;

	public float dist;
}
