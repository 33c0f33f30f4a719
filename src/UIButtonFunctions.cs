/*
 * Button handlers that turn UI clicks into EventsManager calls, ad and Everyplay calls, and direct
 * changes to game state. Several handlers check Everyplay support and call a different
 * EventsManager method when it is missing. Two static flags are shared by every instance: one
 * marks the options menu as shown so the play button can close it, and the other is set when home
 * is chosen without support. Pause freezes time and Resume restores it, with part of the resume
 * delayed.
 */
using UnityEngine;


public class UIButtonFunctions : MonoBehaviour
{
    /// <summary>
    /// Set to true only in Home's branch without Everyplay support.
    /// </summary>
    public static bool home;

    /// <summary>
    /// Whether the options menu is shown; OnOptionClick toggles it and PlayButton resets it when it
    /// hides the menu.
    /// </summary>
    public static bool optionshowinng = false; 

    public void VideoButton()
    {
        GameAds.instance.ShowVideo();
    }
    /// <summary>
    /// Hides an open options menu so the flag and the menu agree, then clears GameManager's onstart
    /// flag.
    /// </summary>
    public void PlayButton()
    {
      VideoButtonActivator.instance.Hide();
      EventsManager.ScenePlayCall();
        if (optionshowinng == true)
        {
            EventsManager.OptionMenuHide();
            optionshowinng = false;
        }
        GameManager.instance.onstart = false;
    }

    public void ShowReplay()
    {
        Everyplay.PlayLastRecording();
    }

    /// <summary>
    /// The Score metadata is read from the saved Score key, which gives 0 when the key is missing;
    /// both level entries are fixed strings.
    /// </summary>
    public void ShareReplay()
    {
        Everyplay.SetMetadata("level", "levelNumber");
        Everyplay.SetMetadata("level_name", "levelName");
        Everyplay.SetMetadata("Score", PlayerPrefs.GetInt("Score").ToString());
        Everyplay.ShowSharingModal();
    }

    /// <summary>
    /// With full support, Score.points is reset and HomeScreenCall is used. Otherwise the static
    /// home flag is set, NonEveryPlayHome is called and Score.points is left as it is. Both
    /// branches clear bannertop.
    /// </summary>
    public void Home()
    {

        if(Everyplay.IsSupported() && Everyplay.IsRecordingSupported())
        {
            Score.points = 0;
            GameManager.instance.bannertop = false;
            EventsManager.HomeScreenCall();
        }
        else
        {
            home = true;
            GameManager.instance.bannertop = false;
            EventsManager.NonEveryPlayHome();
        }
    }

    /// <summary>
    /// Stops the recording only if one is in progress; either way HomeScreenCall2 follows.
    /// </summary>
    public void Home2()
    {

        if (Everyplay.IsSupported() && Everyplay.IsRecording())
        {
            Everyplay.StopRecording();
            EventsManager.HomeScreenCall2();

        }
        else
        {
            EventsManager.HomeScreenCall2();

        }
    
    }

    public void GiftWindowButton()
    {
        EventsManager.GiftCall();
    }
    /// <summary>
    /// Both branches reset points and bannertop and reactivate the player and camera; only the
    /// EventsManager call differs, chosen by Everyplay support.
    /// </summary>
    public void Reload()
    {
        if (Everyplay.IsSupported() && Everyplay.IsRecordingSupported())
        {
            Score.points = 0;
            GameManager.instance.bannertop = false;
            EventsManager.ReloadCall();
            PlayerController.instance.ActivatePlayer();
            CameraFollow.instance.ActivateCamera();
        }
        else
        {
            Score.points = 0;
            GameManager.instance.bannertop = false;
                EventsManager.NonEveryPlay();
                PlayerController.instance.ActivatePlayer();
                 CameraFollow.instance.ActivateCamera();
        }
    }

    /// <summary>
    /// Stops the camera and touch start and sets Time.timeScale to 0. Scaled-time movement and
    /// animation stay frozen until Resume or OnHomeScreen2 in UIAnimEvents sets it back to 1.
    /// </summary>
    public void Pause()
    {
        ActivateElements.instance.ActivateE("PauseMenuPanel");
        CameraFollow.instance.camerastop = true;
        MyTouch.instance.Playstart = false;
        Time.timeScale = 0f;
           
            Everyplay.PauseRecording();
        
            GameManager.instance.pause = true;
    }

    public void OnOptionClick()
    {
        // Each click shows the menu if it is hidden, else hides it.
        if (optionshowinng == false)
        {

            EventsManager.OptionMenuShow();
            optionshowinng = true;
        }
        else
        {
            EventsManager.OptionMenuHide();
            optionshowinng = false;
        }
    }

    /// <summary>
    /// GameAds' simpleoffer flag chooses between its offer call and showing OfferWindowsPanel,
    /// which CloseVideoWindow hides.
    /// </summary>
    public void VideoOfferWall()
    {
        if (GameAds.instance.simpleoffer == true)
        {
          GameAds.instance.SimpleOffer();
        }
        else
        {
            ActivateElements.instance.ActivateE("OfferWindowsPanel"); 
        }
    }

    public void OfferWall()
    {
          GameAds.instance.SimpleOffer();
    }
    public void CloseVideoWindow()
    {
        ActivateElements.instance.DeActivateE("OfferWindowsPanel"); 
    }
    /// <summary>
    /// Invoke counts scaled time, so the delay starts only because timeScale returns to 1 in this
    /// same call. The panel closes and the camera and touch restart 0.25 s later.
    /// </summary>
    public void Resume()
    {
        Invoke("OnResume", 0.25f);
        Everyplay.ResumeRecording();

        GameManager.instance.pause = false;
        Time.timeScale = 1;
    }
  
    void OnResume()
    {
        ActivateElements.instance.DeActivateE("PauseMenuPanel");
        CameraFollow.instance.camerastop = false;
        MyTouch.instance.Playstart = true;
    }


    public void ShowOffer()
    {
        GameAds.instance.SimpleOffer();
    }

    public void LoginPanelClose()
    {
        ActivateElements.instance.DeActivateE("LoginPanel");
    }
    public void FacebookPanelClose()
    {
        ActivateElements.instance.DeActivateE("FacebookPanel");
    }
    public void StoreWindowShow()
    {
        ActivateElements.instance.ActivateE("ScrollPanel");
    }
    public void StoreWindowHide()
    {
        ActivateElements.instance.DeActivateE("ScrollPanel");
    }
    /// <summary>
    /// Hides the coin window and shows ScrollView again.
    /// </summary>
    public void BuyWindowClose()
    {
        ActivateElements.instance.DeActivateE("CoinEarnWindow");
        ActivateElements.instance.ActivateE("ScrollView");
    }
    /// <summary>
    /// Switches between the stored values Enabled and Disable; any other stored value is left
    /// unchanged.
    /// </summary>
    public void SoundSetting()
    {
        if (PlayerPrefs.GetString("Sound") == "Enabled")
        {
            PlayerPrefs.SetString("Sound", "Disable");
        }
        else if (PlayerPrefs.GetString("Sound") == "Disable")
        {
            PlayerPrefs.SetString("Sound", "Enabled");
        }
    }
}
