/*
 * Registers itself as the instance on Awake. Unless a notification is pending, it loads scene
 * index 1 after four seconds.
 */
using UnityEngine;

public class SceneLoader : MonoBehaviour
{
	public static SceneLoader instance;


	void Awake ()
	{
		instance = this;

		Load();
	}

	public void Load ()
	{
		if (NotificationManager.instance.notification) 
		{
		}
		else 
		{
			Invoke ("LoadScene", 4f);
		}
		
	}
	void LoadScene ()
	{
		Application.LoadLevel (1);
	}
	
	
}
