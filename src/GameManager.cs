using UnityEngine;

/// <summary>
/// Runs the game flow of a level: raises the scene start, starts a run on Play and ends it on
/// GameOver.
/// </summary>
public class GameManager : MonoBehaviour
{
    public static GameManager instance;

    public bool onstart = true;
    public bool bannertop;
    public bool pause;

    void Awake()
    {
        instance = this;
        // A first launch has no Sound key; SoundSetting only toggles a stored value.
        if (!PlayerPrefs.HasKey("Sound"))
        {
            PlayerPrefs.SetString("Sound", "Enabled");
        }
    }

    void Start()
    {
        EventsManager.SceneStartCall();
    }

    void OnEnable()
    {
        EventsManager.OnPlayGame += OnPlayGame;
    }

    void OnDisable()
    {
        EventsManager.OnPlayGame -= OnPlayGame;
    }

    void OnPlayGame()
    {
        ActivateElements.instance.ActivateE("Score");
        ActivateElements.instance.ActivateE("HighScore");
        ActivateElements.instance.ActivateE("PauseButton");
        ActivateElements.instance.ActivateE("GoldCoin");
        ActivateElements.instance.ActivateE("GoldCoinText");
        CameraFollow.instance.camerastop = false;
        MyTouch.instance.Playstart = true;
        Everyplay.StartRecording();
    }

    /// <summary>
    /// Stops the camera and input, saves the score and the top score, then raises the game-over
    /// event of the replay or the non-replay path.
    /// </summary>
    public void GameOver()
    {
        CameraFollow.instance.camerastop = true;
        MyTouch.instance.Playstart = false;
        PlayerPrefs.SetInt("Score", Score.points);
        if (Score.points > PlayerPrefs.GetInt("TopScore"))
        {
            PlayerPrefs.SetInt("TopScore", Score.points);
        }
        if (Everyplay.IsSupported() && Everyplay.IsRecordingSupported())
        {
            Everyplay.StopRecording();
            EventsManager.GameOverCall();
        }
        else
        {
            EventsManager.NonEveryPlayGameOver();
        }
    }
}
