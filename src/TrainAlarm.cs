using UnityEngine;

/// <summary>
/// Tracks in playerin whether an object tagged Player is inside this trigger. The most recently
/// enabled instance is exposed statically.
/// </summary>
public class TrainAlarm : MonoBehaviour {
	public bool playerin = false;
	public static TrainAlarm instance;
	void OnEnable()
	{
		instance = this;
	}
	
	void OnTriggerEnter(Collider col)
	{
		
		if(col.gameObject.tag=="Player")
		{
			playerin = true;
		}
	}
	void OnTriggerExit(Collider col)
	{
		
		if(col.gameObject.tag=="Player")
		{
			playerin = false;
		}
	}
}
