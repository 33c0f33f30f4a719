/*
 * Ends the run when this object's trigger meets a vehicle, the object named Weight, or a train.
 * Each case plays its own sound if sound is enabled, deactivates this object and calls
 * GameManager's GameOver.
 */
using UnityEngine;

public class Trigger : MonoBehaviour {
	void OnEnable()
	{
		Debug.Log(gameObject.name);
	}

	void OnTriggerEnter(Collider col)
	{
		if(col.gameObject.tag == "HeavyVehicle" || col.gameObject.tag == "Vehicle" ){
			if (PlayerPrefs.GetString("Sound") == "Enabled")
				AudioController.Play("Accident");
			gameObject.SetActive(false);
			GameManager.instance.GameOver();
		}

		if (col.gameObject.name == "Weight")
		{
			// Setting Weight's rigidbody to kinematic takes it out of physics, so it stops moving
			// once it has hit.
			col.attachedRigidbody.isKinematic = true;
			if (PlayerPrefs.GetString("Sound") == "Enabled")
				AudioController.Play("Fall");
			gameObject.SetActive(false);
			GameManager.instance.GameOver();
		}
		if(col.gameObject.tag == "Train" ){
			if (PlayerPrefs.GetString("Sound") == "Enabled")
				AudioController.Play("TrainHit");
			gameObject.SetActive(false);
			GameManager.instance.GameOver();
		}
	}

	void OnCollisionEnter(Collision col)
	{

	}
}
