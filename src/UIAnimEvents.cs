/*
 * Drives the animations of many named UI objects from game-wide events. When the object is
 * enabled, its GameObject name picks which static EventsManager events it subscribes to, and
 * disabling removes the same set. Each handler fires one of two Animator triggers set in the
 * inspector. The choice depends on the event, on the name and, for screenshot and replay events,
 * on whether Everyplay reports both service and recording support. Several handlers also switch
 * HUD elements on or off through ActivateElements, and one home handler unfreezes time. An object
 * whose name matches no case subscribes to nothing and never animates from these events.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIAnimEvents : MonoBehaviour
{
    /// <summary>
    /// Reassigned in Awake from the Animator on this same object, so a value set in the inspector
    /// is replaced; every handler calls SetTrigger on it, so each object using this class needs its
    /// own Animator.
    /// </summary>
    public Animator anim;
    /// <summary>
    /// Names of two Animator trigger parameters, set per object in the inspector. Every handler
    /// passes one of these two strings to SetTrigger; which one depends on the event and, in
    /// several handlers, on the object's name.
    /// </summary>
    public string trigger;
    public string trigger2;

	/// <summary>
	/// Awake runs before OnEnable, so anim is assigned before any event subscription exists and
	/// before any handler can fire.
	/// </summary>
	void Awake ()
    {
        anim = GetComponent<Animator>();
	}

	/// <summary>
	/// Subscriptions are keyed on the exact, case-sensitive GameObject name, so renaming an object
	/// in the scene changes or drops its events. The name must also stay the same until OnDisable,
	/// which uses the same switch to remove what was added here. Objects sharing a name each
	/// subscribe separately and each fires its own Animator.
	/// </summary>
	void OnEnable()
    {
        switch (gameObject.name)
        {
            // BackGround, CrossText and Road share one set: level start plays trigger, while both
            // home events and OnNonHome play trigger2.
            case "BackGround":
                EventsManager.OnSceneStart += OnStartLevel;
                EventsManager.OnHomeScreen += OnHomeScreen;
                EventsManager.OnHomeScreen2 += OnHomeScreen2;
                EventsManager.OnNonHome += NonHome;
                
                break;


            case "CrossText":
                EventsManager.OnSceneStart += OnStartLevel;
                EventsManager.OnHomeScreen += OnHomeScreen;
                EventsManager.OnHomeScreen2 += OnHomeScreen2;
                EventsManager.OnNonHome += NonHome;
                
                break;

            case "Road":
                EventsManager.OnSceneStart += OnStartLevel;
                EventsManager.OnHomeScreen += OnHomeScreen;
                EventsManager.OnHomeScreen2 += OnHomeScreen2;
                EventsManager.OnNonHome += NonHome;
                break;

            // MenuPanel alone listens to OnPlayGame, and on reload and on OnNonEveryGone it fires
            // trigger rather than the trigger2 the other panels fire.
            case "MenuPanel":
                EventsManager.OnSceneStart += OnStartLevel;
                EventsManager.OnPlayGame += OnPlayGame;
                EventsManager.OnReload += OnReload;
                EventsManager.OnNonEveryGone += NonEveryGone;               
                break;
            // BackLabel, VideoButtonArea and VideoAdText listen to both OnGameOver and
            // OnNonEveryPlayGover, so either of the two game-over events plays trigger on them,
            // and they also take the screenshot pair.
            case "BackLabel":
                EventsManager.OnGameOver += OnGameOver;
                EventsManager.OnHomeScreen += OnHomeScreen;
                EventsManager.OnReload += OnReload;
                EventsManager.OnNonEveryGone += NonEveryGone;
                EventsManager.OnNonEveryPlayGover += NonEveryplayOver;
                EventsManager.OnNonHome += NonHome;
                EventsManager.OnScreenShot += OnScreenShot;
                EventsManager.OnScreenShotTaken += OnScreenShotTaken;
                break;

            case "VideoButtonArea":
                EventsManager.OnGameOver += OnGameOver;
                EventsManager.OnHomeScreen += OnHomeScreen;
                EventsManager.OnReload += OnReload;
                EventsManager.OnNonHome += NonHome;
                EventsManager.OnNonEveryGone += NonEveryGone;
                EventsManager.OnNonEveryPlayGover += NonEveryplayOver;
                EventsManager.OnScreenShot += OnScreenShot;
                EventsManager.OnScreenShotTaken += OnScreenShotTaken;
                break;

            case "VideoAdText":
                EventsManager.OnGameOver += OnGameOver;
                EventsManager.OnHomeScreen += OnHomeScreen;
                EventsManager.OnReload += OnReload;
                EventsManager.OnNonEveryGone += NonEveryGone;
                EventsManager.OnNonEveryPlayGover += NonEveryplayOver;
                EventsManager.OnNonHome += NonHome;
                EventsManager.OnScreenShot += OnScreenShot;
                EventsManager.OnScreenShotTaken += OnScreenShotTaken;
                break;

            // GameButtonsBackLabel, Home2, Restart2 and FBShare2 get only the OnNon... events and
            // not OnGameOver, and in the screenshot handlers they animate only when Everyplay
            // support is missing.
            case "GameButtonsBackLabel":
                EventsManager.OnNonEveryPlayGover += NonEveryplayOver;
                EventsManager.OnNonEveryGone += NonEveryGone;
                EventsManager.OnNonHome += NonHome;
                EventsManager.OnScreenShot += OnScreenShot;
                EventsManager.OnScreenShotTaken += OnScreenShotTaken;
                break;

            // Restart, Home and FBShare are the reverse: no OnNon... events, and in the screenshot
            // handlers they animate only when Everyplay support is present.
            case "Restart":
                EventsManager.OnGameOver += OnGameOver;
                EventsManager.OnHomeScreen += OnHomeScreen;
                EventsManager.OnReload += OnReload;
                EventsManager.OnScreenShot += OnScreenShot;
                EventsManager.OnScreenShotTaken += OnScreenShotTaken;
                break;

            case "Home":
                EventsManager.OnGameOver += OnGameOver;
                EventsManager.OnHomeScreen += OnHomeScreen;
                EventsManager.OnReload += OnReload;
                EventsManager.OnScreenShot += OnScreenShot;
                EventsManager.OnScreenShotTaken += OnScreenShotTaken;
                break;

            case "FBShare":
                EventsManager.OnGameOver += OnGameOver;
                EventsManager.OnHomeScreen += OnHomeScreen;
                EventsManager.OnReload += OnReload;
                EventsManager.OnScreenShot += OnScreenShot;
                EventsManager.OnScreenShotTaken += OnScreenShotTaken;
                break;

            // The options panel reacts to nothing else: OnOption plays trigger and OnOptionHide
            // plays trigger2.
            case "OptionMenuPanel":
                EventsManager.OnOption += OnOptionShow;
                EventsManager.OnOptionHide += OnOptionHide;
                break;

            // ReplayElements uses the Everyplay-gated handlers. OnReload shares the home handler,
            // so a reload plays trigger2 just as going home does. Without support, every path
            // here, including both screenshot handlers, fires nothing on this object.
            case "ReplayElements":
                EventsManager.OnGameOver += EveryPlayOnGameOver;
                EventsManager.OnHomeScreen += EveryPlayOnHomeScreen;
                EventsManager.OnReload += EveryPlayOnHomeScreen;
                EventsManager.OnScreenShot += OnScreenShot;
                EventsManager.OnScreenShotTaken += OnScreenShotTaken;
                break;
            case "Home2":
                EventsManager.OnNonEveryGone += NonEveryGone;
                EventsManager.OnNonEveryPlayGover += NonEveryplayOver;
                EventsManager.OnNonHome += NonHome;
                EventsManager.OnScreenShot += OnScreenShot;
                EventsManager.OnScreenShotTaken += OnScreenShotTaken;
                break;

            case "Restart2":
                EventsManager.OnNonEveryPlayGover += NonEveryplayOver;
                EventsManager.OnNonEveryGone += NonEveryGone;
                EventsManager.OnNonHome += NonHome;
                EventsManager.OnScreenShot += OnScreenShot;
                EventsManager.OnScreenShotTaken += OnScreenShotTaken;
                break;

            case "FBShare2":
                EventsManager.OnNonEveryPlayGover += NonEveryplayOver;
                EventsManager.OnNonEveryGone += NonEveryGone;
                EventsManager.OnNonHome += NonHome;
                EventsManager.OnScreenShot += OnScreenShot;
                EventsManager.OnScreenShotTaken += OnScreenShotTaken;
                break;


            // The ScreenShot object reacts only to the two screenshot events and fires the same
            // trigger in both support branches.
            case "ScreenShot":
                
                EventsManager.OnScreenShot += OnScreenShot;
                EventsManager.OnScreenShotTaken += OnScreenShotTaken;
                break;
        }
    }
	
    /// <summary>
    /// Pairs with OnScreenShotTaken, which uses the same name sets with trigger and trigger2
    /// swapped, so what fires here is reversed there. ScreenShot plays trigger in both branches.
    /// Example: without recording support, Home2 plays trigger2 here and trigger afterwards, while
    /// Home plays neither.
    /// </summary>
    void OnScreenShot()
    {
        // This branch runs unless both the service and recording are supported, the same split
        // as the game-over event, so the buttons shown at game over are the ones that animate.
        if (!(Everyplay.IsSupported() && Everyplay.IsRecordingSupported()))
        {
            switch (gameObject.name)
            {


                case "ScreenShot":
                    anim.SetTrigger(trigger);
                    break;

                case "BackLabel":
                    anim.SetTrigger(trigger2);
                    break;

                case "VideoButtonArea":
                    anim.SetTrigger(trigger2);
                    break;

                case "VideoAdText":
                    anim.SetTrigger(trigger2);
                    break;

                case "GameButtonsBackLabel":
                    anim.SetTrigger(trigger2);
                    break;

                // These empty cases keep Restart, Home, FBShare and ReplayElements still in this
                // branch; they animate only in the branch below.
                case "Restart":
                    break;

                case "Home":
                    break;

                case "FBShare":
                    break;

                case "ReplayElements":
                    break;

                case "Restart2":
                    anim.SetTrigger(trigger2);
                    break;

                case "Home2":

                    anim.SetTrigger(trigger2);
                    break;

                case "FBShare2":

                    anim.SetTrigger(trigger2);
                    break;
            }
        }
        else
        {
            switch (gameObject.name)
            {
                case "ScreenShot":
                    anim.SetTrigger(trigger);
                    break;

                case "BackLabel":
                    anim.SetTrigger(trigger2);
                    break;

                case "VideoButtonArea":
                    anim.SetTrigger(trigger2);
                    break;

                case "VideoAdText":
                    anim.SetTrigger(trigger2);
                    break;

                // The game-button label and the second-row buttons stay still here, the reverse of
                // the branch above.
                case "GameButtonsBackLabel":
                    break;

                case "Restart":
                    anim.SetTrigger(trigger2);
                    break;

                case "Home":

                    anim.SetTrigger(trigger2);
                    break;

                case "FBShare":

                    anim.SetTrigger(trigger2);
                    break;

                case "ReplayElements":

                    anim.SetTrigger(trigger2);
                    break;

                case "Restart2":
                    break;

                case "Home2":
                    break;

                case "FBShare2":
                    break;
            }
        }
    }


	void  OnDisable()
    {
        // Removes each handler that OnEnable added for this name, so none stays on the static
        // events once the object is disabled or destroyed.
        switch (gameObject.name)
        {
            case "BackGround":
                EventsManager.OnSceneStart -= OnStartLevel;
                EventsManager.OnHomeScreen -= OnHomeScreen;
                EventsManager.OnHomeScreen2 -= OnHomeScreen2;
                EventsManager.OnNonHome -= NonHome;
                break;


            case "CrossText":
                EventsManager.OnSceneStart -= OnStartLevel;
                EventsManager.OnHomeScreen -= OnHomeScreen;
                EventsManager.OnHomeScreen2 -= OnHomeScreen2;
                EventsManager.OnNonHome -= NonHome;
                break;

            case "Road":
                EventsManager.OnSceneStart -= OnStartLevel;
                EventsManager.OnHomeScreen -= OnHomeScreen;
                EventsManager.OnHomeScreen2 -= OnHomeScreen2;
                EventsManager.OnNonHome -= NonHome;
                break;

            case "MenuPanel":
                EventsManager.OnSceneStart -= OnStartLevel;
                EventsManager.OnPlayGame -= OnPlayGame;
                EventsManager.OnReload -= OnReload;
                EventsManager.OnNonEveryGone -= NonEveryGone;

                break;
            case "BackLabel":
                EventsManager.OnGameOver -= OnGameOver;            
                EventsManager.OnHomeScreen -= OnHomeScreen;
                EventsManager.OnReload -= OnReload;
                EventsManager.OnNonEveryGone -= NonEveryGone;
                EventsManager.OnNonEveryPlayGover -= NonEveryplayOver;
                EventsManager.OnNonHome -= NonHome;
                EventsManager.OnScreenShot -= OnScreenShot;
                EventsManager.OnScreenShotTaken -= OnScreenShotTaken;
                break;

           

            case "VideoButtonArea":
                EventsManager.OnGameOver -= OnGameOver;
                EventsManager.OnHomeScreen -= OnHomeScreen;
                EventsManager.OnReload -= OnReload;
                EventsManager.OnNonHome -= NonHome;
                EventsManager.OnNonEveryGone -= NonEveryGone;
                EventsManager.OnNonEveryPlayGover -= NonEveryplayOver;
                EventsManager.OnScreenShot -= OnScreenShot;
                EventsManager.OnScreenShotTaken -= OnScreenShotTaken;
                break;

            case "VideoAdText":
                EventsManager.OnGameOver -= OnGameOver;
                EventsManager.OnHomeScreen -= OnHomeScreen;
                EventsManager.OnReload -= OnReload;
                EventsManager.OnNonEveryGone -= NonEveryGone;
                EventsManager.OnNonEveryPlayGover -= NonEveryplayOver;
                EventsManager.OnNonHome -= NonHome;
                EventsManager.OnScreenShot -= OnScreenShot;
                EventsManager.OnScreenShotTaken -= OnScreenShotTaken;
                break;

            case "GameButtonsBackLabel":
                EventsManager.OnNonEveryPlayGover -= NonEveryplayOver;
                EventsManager.OnNonEveryGone -= NonEveryGone;
                EventsManager.OnNonHome -= NonHome;
                EventsManager.OnScreenShot -= OnScreenShot;
                EventsManager.OnScreenShotTaken -= OnScreenShotTaken;
                break;

            case "Restart":
                EventsManager.OnGameOver -= OnGameOver;
                EventsManager.OnHomeScreen -= OnHomeScreen;
                EventsManager.OnReload -= OnReload;
                EventsManager.OnScreenShot -= OnScreenShot;
                EventsManager.OnScreenShotTaken -= OnScreenShotTaken;
                break;

            case "Home":
                EventsManager.OnGameOver -= OnGameOver;
                EventsManager.OnHomeScreen -= OnHomeScreen;
                EventsManager.OnReload -= OnReload;
                EventsManager.OnScreenShot -= OnScreenShot;
                EventsManager.OnScreenShotTaken -= OnScreenShotTaken;
                break;

            case "FBShare":
                EventsManager.OnGameOver -= OnGameOver;
                EventsManager.OnHomeScreen -= OnHomeScreen;
                EventsManager.OnReload -= OnReload;
                EventsManager.OnScreenShot -= OnScreenShot;
                EventsManager.OnScreenShotTaken -= OnScreenShotTaken;
                break;

            case "OptionMenuPanel":
                EventsManager.OnOption -= OnOptionShow;
                EventsManager.OnOptionHide -= OnOptionHide;
                break;

            // EveryPlayOnHomeScreen was added to both OnHomeScreen and OnReload, so each event
            // needs its own removal.
            case "ReplayElements":
                EventsManager.OnGameOver -= EveryPlayOnGameOver;
                EventsManager.OnHomeScreen -= EveryPlayOnHomeScreen;
                EventsManager.OnReload -= EveryPlayOnHomeScreen;
                EventsManager.OnScreenShot -= OnScreenShot;
                EventsManager.OnScreenShotTaken -= OnScreenShotTaken;
                break;
            case "Home2":
                EventsManager.OnNonEveryPlayGover -= NonEveryplayOver;
                EventsManager.OnNonEveryGone -= NonEveryGone;
                EventsManager.OnNonHome -= NonHome;
                EventsManager.OnScreenShot -= OnScreenShot;
                EventsManager.OnScreenShotTaken -= OnScreenShotTaken;
                break;

            case "Restart2":
                EventsManager.OnNonEveryPlayGover -= NonEveryplayOver;
                EventsManager.OnNonEveryGone -= NonEveryGone;
                EventsManager.OnNonHome -= NonHome;
                EventsManager.OnScreenShot -= OnScreenShot;
                EventsManager.OnScreenShotTaken -= OnScreenShotTaken;
                break;

            case "FBShare2":
                EventsManager.OnNonEveryPlayGover -= NonEveryplayOver;
                EventsManager.OnNonEveryGone -= NonEveryGone;
                EventsManager.OnNonHome -= NonHome;
                EventsManager.OnScreenShot -= OnScreenShot;
                EventsManager.OnScreenShotTaken -= OnScreenShotTaken;
                break;


            case "ScreenShot":
                EventsManager.OnScreenShot -= OnScreenShot;
                EventsManager.OnScreenShotTaken -= OnScreenShotTaken;
                break;
        }
    }


    /// <summary>
    /// Plays trigger only when Everyplay reports both service and recording support; otherwise game
    /// over leaves ReplayElements as it was.
    /// </summary>
    void EveryPlayOnGameOver()
    {

        if (Everyplay.IsSupported() && Everyplay.IsRecordingSupported())
        {
            anim.SetTrigger(trigger);
        }
    }

    /// <summary>
    /// Unlike EveryPlayOnGameOver this makes no support check, so every object bound to
    /// OnNonEveryPlayGover plays trigger whenever that event is raised.
    /// </summary>
    void NonEveryplayOver()
    {
        anim.SetTrigger(trigger);
    }

/// <summary>
/// Reverses OnScreenShot. Each name that fired trigger2 there fires trigger here, and ScreenShot
/// fires trigger2. The same names are skipped in each branch, so an object that did not move before
/// the shot does not move after it.
/// </summary>
void OnScreenShotTaken()
{
        if (!(Everyplay.IsSupported() && Everyplay.IsRecordingSupported()))
        {
            switch (gameObject.name)
            {


                case "ScreenShot":
                    anim.SetTrigger(trigger2);
                    break;

                case "BackLabel":
                    anim.SetTrigger(trigger);
                    break;

                case "VideoButtonArea":
                    anim.SetTrigger(trigger);
                    break;

                case "VideoAdText":
                    anim.SetTrigger(trigger);
                    break;

                case "GameButtonsBackLabel":
                    anim.SetTrigger(trigger);
                    break;

                case "Restart":
                    break;

                case "Home":
                    break;

                case "FBShare":
                    break;

                case "ReplayElements":
                    break;

                case "Restart2":
                    anim.SetTrigger(trigger);
                    break;

                case "Home2":

                    anim.SetTrigger(trigger);
                    break;

                case "FBShare2":

                    anim.SetTrigger(trigger);
                    break;
            }
        }
        else
        {
            switch (gameObject.name)
            {
                case "ScreenShot":
                    anim.SetTrigger(trigger2);
                    break;

                case "BackLabel":
                    anim.SetTrigger(trigger);
                    break;

                case "VideoButtonArea":
                    anim.SetTrigger(trigger);
                    break;

                case "VideoAdText":
                    anim.SetTrigger(trigger);
                    break;

                case "GameButtonsBackLabel":
                    break;

                case "Restart":
                    anim.SetTrigger(trigger);
                    break;

                case "Home":

                    anim.SetTrigger(trigger);
                    break;

                case "FBShare":

                    anim.SetTrigger(trigger);
                    break;

                case "ReplayElements":

                    anim.SetTrigger(trigger);
                    break;

                case "Restart2":
                    break;

                case "Home2":
                    break;

                case "FBShare2":
                    break;
            }
        }
    }

    /// <summary>
    /// Hides the six HUD elements, then MenuPanel plays trigger and every other subscriber plays
    /// trigger2. Each subscribed object makes the same six deactivation calls for one event, so the
    /// outcome does not hinge on which object handles it first.
    /// </summary>
    void NonEveryGone()
    {
       
        
            ActivateElements.instance.DeActivateE("Score");
            ActivateElements.instance.DeActivateE("HighScore");
            ActivateElements.instance.DeActivateE("PauseButton");
            ActivateElements.instance.DeActivateE("GoldCoin");
            ActivateElements.instance.DeActivateE("GoldCoinText");
            ActivateElements.instance.DeActivateE("GoldCoin2");
        if (gameObject.name == "MenuPanel")
        {
            anim.SetTrigger(trigger);
        }
        else
        {
            anim.SetTrigger(trigger2);
        }
        
        
    }

    /// <summary>
    /// Hides the same six HUD elements as NonEveryGone, but every subscriber plays trigger2 with no
    /// name check; the subscribers include BackGround, CrossText and Road, while MenuPanel is not
    /// among them.
    /// </summary>
    void NonHome()
    {

        ActivateElements.instance.DeActivateE("Score");
        ActivateElements.instance.DeActivateE("HighScore");
        ActivateElements.instance.DeActivateE("PauseButton");
        ActivateElements.instance.DeActivateE("GoldCoin");
        ActivateElements.instance.DeActivateE("GoldCoinText");
        ActivateElements.instance.DeActivateE("GoldCoin2");
        anim.SetTrigger(trigger2);
        
    }
    /// <summary>
    /// Bound to both OnHomeScreen and OnReload for ReplayElements. It plays trigger2 only with full
    /// Everyplay support, the same test EveryPlayOnGameOver uses to play trigger.
    /// </summary>
    void EveryPlayOnHomeScreen()
    {

        if (Everyplay.IsSupported() && Everyplay.IsRecordingSupported())
        {
            anim.SetTrigger(trigger2);
        }
    }

    public void OnOptionShow()
    {
        anim.SetTrigger(trigger);
    }

    public void OnOptionHide()
    {
        anim.SetTrigger(trigger2);
    }

    /// <summary>
    /// Bound to OnSceneStart for BackGround, CrossText, Road and MenuPanel.
    /// </summary>
    public void OnStartLevel()
    {
        anim.SetTrigger(trigger);
    }
    /// <summary>
    /// Clears GameManager's pause flag and sets Time.timeScale back to 1, the value Pause in
    /// UIButtonFunctions sets to 0; at 0, Animators on scaled time and Invoke delays would not
    /// advance. It also hides PauseMenuPanel along with the HUD. BackGround, CrossText and Road all
    /// bind it, so it runs once per bound object.
    /// </summary>
    void OnHomeScreen2()
    {
        
        GameManager.instance.pause = false;
        Time.timeScale = 1;
        anim.SetTrigger(trigger2);
        ActivateElements.instance.DeActivateE("Score");
        ActivateElements.instance.DeActivateE("HighScore");
        ActivateElements.instance.DeActivateE("PauseButton");
        ActivateElements.instance.DeActivateE("GoldCoin2");
        ActivateElements.instance.DeActivateE("GoldCoin");
        ActivateElements.instance.DeActivateE("GoldCoinText");
        ActivateElements.instance.DeActivateE("PauseMenuPanel");
      
    }
    /// <summary>
    /// Plays trigger and shows GoldCoin2, the coin that OnPlayGame and the home and reload handlers
    /// hide again; every subscriber repeats the activation.
    /// </summary>
    public void OnGameOver()
    {
        anim.SetTrigger(trigger);
        ActivateElements.instance.ActivateE("GoldCoin2");
        
    }
	
    /// <summary>
    /// Bound only for MenuPanel; it plays trigger2 and hides MoreGame and GoldCoin2.
    /// </summary>
    public void OnPlayGame()
    {
        ActivateElements.instance.DeActivateE("MoreGame");
        anim.SetTrigger(trigger2);
        ActivateElements.instance.DeActivateE("GoldCoin2");
    }

    /// <summary>
    /// Unlike OnHomeScreen2, it leaves the pause flag, the time scale and PauseMenuPanel untouched,
    /// so a paused game stays frozen through this handler.
    /// </summary>
    public void OnHomeScreen()
    {
        anim.SetTrigger(trigger2);
        ActivateElements.instance.DeActivateE("Score");
        ActivateElements.instance.DeActivateE("HighScore");
        ActivateElements.instance.DeActivateE("PauseButton");
        ActivateElements.instance.DeActivateE("GoldCoin2");
        ActivateElements.instance.DeActivateE("GoldCoin");
        ActivateElements.instance.DeActivateE("GoldCoinText");   
    }

    /// <summary>
    /// Invoke finds LoadHome by its string name, so renaming that method breaks this silently.
    /// Invoke also counts scaled time, so the 0.5 second wait does not elapse while Time.timeScale
    /// is 0.
    /// </summary>
    public void CrossSliding2()
    {
        Invoke("LoadHome", 0.5f);
    }
    /// <summary>
    /// Hides the HUD for every subscriber, then picks a trigger by name: MenuPanel plays trigger,
    /// and the game-over labels and buttons play trigger2. BackGround, CrossText and Road have
    /// empty cases and do not subscribe to OnReload in OnEnable, and any unlisted name plays
    /// nothing.
    /// </summary>
    public void OnReload()
    {
        ActivateElements.instance.DeActivateE("Score");
        ActivateElements.instance.DeActivateE("HighScore");
        ActivateElements.instance.DeActivateE("PauseButton");
        ActivateElements.instance.DeActivateE("GoldCoin");
        ActivateElements.instance.DeActivateE("GoldCoinText");
        ActivateElements.instance.DeActivateE("GoldCoin2");
        switch (gameObject.name)
        {
            case "BackGround":
                break;


            case "CrossText":

                break;

            case "Road":

                break;

            case "MenuPanel":
                anim.SetTrigger(trigger);
                break;

            case "BackLabel":
                anim.SetTrigger(trigger2);
                break;

            case "VideoButtonArea":
                anim.SetTrigger(trigger2);
                break;

            case "VideoAdText":
                anim.SetTrigger(trigger2);
                break;

            case "GameButtonsBackLabel":
                anim.SetTrigger(trigger2);
                break;

            case "Restart":
                anim.SetTrigger(trigger2);
                break;

            case "Home":
                anim.SetTrigger(trigger2);
                break;

            case "FBShare":
                anim.SetTrigger(trigger2);
                break;
               
        }
 
    }
    /// <summary>
    /// Reloads the scene by its current index, so every object is rebuilt and runs OnDisable and
    /// then OnEnable again, removing and restoring these static subscriptions.
    /// </summary>
    private void LoadHome()
    {

        Application.LoadLevel(Application.loadedLevel);
    }
      

}
