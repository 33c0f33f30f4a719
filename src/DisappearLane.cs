/*
 * Each frame, hides this object once it is more than 50 units from the main camera. The static
 * field points to the most recent instance to wake.
 */
using UnityEngine;

public class DisappearLane : MonoBehaviour
{
	private void Awake()
	{
		DisappearLane.instance = this;
	}

	private void Update()
	{
		float distance = Vector3.Distance(Camera.main.transform.position, base.transform.position);
		if (distance > 50f)
		{
			base.gameObject.SetActive(false);
		}
	}

	private void OnBecameInvisible()
	{
	}

	public static DisappearLane instance;
}
