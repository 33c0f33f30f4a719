/*
 * Each frame, shows enable when the Sound preference is "Enabled" and disable when it is
 * "Disable". Any other value leaves both unchanged.
 */
using UnityEngine;

public class SoundIconChanger : MonoBehaviour {
	public GameObject enable, disable;
	void Update () {
		if (PlayerPrefs.GetString("Sound") == "Enabled")
		{
			enable.SetActive(true);
			disable.SetActive(false);
		}
		else if (PlayerPrefs.GetString("Sound") == "Disable")
		{
			enable.SetActive(false);
			disable.SetActive(true);
		}
	}
}
