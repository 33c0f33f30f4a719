using UnityEngine;

/// <summary>
/// When its trigger touches an object named TrainAlarmBell, it reads that object's TrainAlarm and
/// checks its playerin flag.
/// </summary>
public class TrainAudioTrigger : MonoBehaviour {
	void OnTriggerEnter(Collider col)
	{

		if(col.gameObject.name == "TrainAlarmBell")
		{
			 TrainAlarm trainalarm = col.gameObject.GetComponent<TrainAlarm>();
			if(trainalarm.playerin)
			{
			}
		}
	}
}
