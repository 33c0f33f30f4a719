// Stand-in for the audio plug-in's AudioController (sound output): there is no sound device
// here, so it logs each sound's name and keeps the names played, in order, for the host to read.
using System.Collections.Generic;
using UnityEngine;

public static class AudioController
{
    public static readonly List<string> played = new List<string>();

    public static void Play(string audioID)
    {
        Debug.Log("Sound " + audioID);
        played.Add(audioID);
    }
}
