/*
 * While enabled, listens for Everyplay recording start and stop events, but both handlers do
 * nothing.
 */
using UnityEngine;

public class Replay : MonoBehaviour
{
	private void OnEnable ()
	{
		Everyplay.RecordingStarted += RecordingStarted;
		Everyplay.RecordingStopped += RecordingStopped;
	}
	/// <summary>
	/// Unsubscribing keeps the static events from holding this component after it is disabled.
	/// </summary>
	private void OnDisable ()
	{
		Everyplay.RecordingStarted -= RecordingStarted;
		Everyplay.RecordingStopped -= RecordingStopped;
	}
	private void RecordingStarted ()
	{
	}
	private void RecordingStopped ()
	{
	}
	
} // Replay
