// Stand-in for Everyplay (replay recording service): no recorder here, so it keeps the
// recording state, raises its events and logs what it would show. Replays are supported only
// when the host sets `supported` (false by default).
using System;
using System.Collections.Generic;
using UnityEngine;

public static class Everyplay
{
    /// <summary>Fields rather than events, so that a host can see who listens.</summary>
    public static Action RecordingStarted;
    public static Action RecordingStopped;

    public static bool supported;
    public static bool paused;
    public static readonly Dictionary<string, object> metadata = new Dictionary<string, object>();
    static bool recording;

    public static bool IsSupported() => supported;
    public static bool IsRecordingSupported() => supported;
    public static bool IsRecording() => recording;

    public static void StartRecording()
    {
        if (!supported) return;
        recording = true;
        paused = false;
        RecordingStarted?.Invoke();
    }

    public static void StopRecording()
    {
        if (!recording) return;
        recording = paused = false;
        RecordingStopped?.Invoke();
    }

    public static void PauseRecording() => paused = recording;
    public static void ResumeRecording() => paused = false;
    public static void PlayLastRecording() => Debug.Log("Everyplay: playing the last recording");
    public static void SetMetadata(string key, object value) => metadata[key] = value;
    public static void ShowSharingModal() => Debug.Log("Everyplay: sharing the last recording");
}
