/*
 * An empty component whose Start and Update do nothing.
 */
using UnityEngine;


public class ScreenShotEvent : MonoBehaviour
{
	void Start ()
	{       
	}

	void Update ()
	{

	}
} // ScreenShotEvent
