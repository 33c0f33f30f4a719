/*
 * Switches its GameObject off 20 seconds after each enable, silencing any VehicleHorn first.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
/// <summary>
/// The self deactivator.
/// </summary>
public class SelfDeactivate : MonoBehaviour
{

	
	void OnEnable ()
	{
		// Unity stops coroutines on deactivation, so each enable waits the full 20 seconds again.
		StartCoroutine (Hide (20f));
	}

	void OnDisable ()
    {
		
	}
	public IEnumerator Hide (float time)
	{
		yield return new WaitForSeconds (time);

		if (gameObject.GetComponent<VehicleHorn> () != null) 
		{
			VehicleHorn hornH = GetComponent<VehicleHorn> ();
			hornH.horn = false;
		}


		if (gameObject.activeSelf)
			gameObject.SetActive (false);
	}
	
} // SelfDeactivate
