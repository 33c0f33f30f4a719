/*
 * Serves as a global static event hub: any script calls a static raise method, which invokes its
 * matching static event only when at least one handler is attached, and other scripts attach
 * parameterless handlers to those events. Each raise method maps to exactly one event, and the
 * class keeps no state besides the handler lists and the instance reference. Handlers run
 * synchronously, in the order they were added, before the raise method returns.
 */
using UnityEngine;

public class EventsManager : MonoBehaviour
{
    /// <summary>
    /// Assigned in Awake, so it stays null until an EventsManager has awoken, and a later instance
    /// overwrites an earlier one; the static raise methods never read it.
    /// </summary>
    public static EventsManager instance;

    public static event SceneStart OnSceneStart;
    public static event GameOver OnGameOver;
    public static event PlayGame OnPlayGame;
    public static event HomeScreen OnHomeScreen;
    public static event Reload OnReload;
    /// <summary>
    /// Raised by GiftCall, while OnCoinGift below is raised by GiftWindow, so callers must pick the
    /// method by the event it raises rather than by its name.
    /// </summary>
    public static event GiftWindowHide OnGiftButtonClick;
    public static event CoinGift OnCoinGift;
    public static event OptionShow OnOption;
    public static event OptionHide OnOptionHide;
    public static event NonEveryPlayGover OnNonEveryPlayGover;
    public static event NonEveryGone OnNonEveryGone;
    public static event NonEveryHome OnNonHome;
    public static event ScreenShot OnScreenShot;
    public static event ScreenShotCaptured OnScreenShotTaken;
    public static event HomeScreen2 OnHomeScreen2;
    void Awake()
    {
        instance = this;
    }

    public static void SceneStartCall() {
        // The event field is null while nothing is subscribed, so invoking it unchecked would
        // throw a NullReferenceException; the same guard repeats in every raise method.
        if (OnSceneStart != null)
        {
            OnSceneStart();
        }
    }
    public static void GameOverCall()
    {
        if (OnGameOver != null)
        {
            OnGameOver();
        }
    }
    
    public static void ScenePlayCall()
    {
        if (OnPlayGame != null)
        {
            OnPlayGame();
        }
    }
    
    public static void HomeScreenCall()
    {
        if (OnHomeScreen != null)
        {
            OnHomeScreen();
        }
    }
    
    public static void HomeScreenCall2()
    {
        if (OnHomeScreen2 != null)
        {
            OnHomeScreen2();
        }
    }

    public static void ReloadCall() {
        if (OnReload != null)
        {
            OnReload();
        }
    }
    public static void GiftCall() {
        if (OnGiftButtonClick != null)
        {
            OnGiftButtonClick();
        }
    }
    public static void GiftWindow() {
        if (OnCoinGift != null)
        {
            OnCoinGift();
        }
    }

    public static void OptionMenuShow() {
        if (OnOption != null)
        {
            OnOption();
        }
    }
    public static void OptionMenuHide() {
        if (OnOptionHide != null)
        {
            OnOptionHide();
        }
    }
    
    public static void NonEveryPlayGameOver()
    {
        if (OnNonEveryPlayGover != null)
        {
            OnNonEveryPlayGover();
        }
    }
    
    public static void NonEveryPlay()
    {
        if (OnNonEveryGone != null)
        {
            OnNonEveryGone();
        }
    }
    
    public static void NonEveryPlayHome()
    {
        if (OnNonHome != null)
        {
            OnNonHome();
        }
    }
    
    
    public static void TakeScreenShot() {
        if (OnScreenShot != null)
        {
            OnScreenShot();
        }
    }
    
    public static void ScreenShotTaken() {
        if (OnScreenShotTaken != null)
        {
            OnScreenShotTaken();
        }
    }
    /// <summary>
    /// All these delegate types are parameterless and return void, so any such method can subscribe
    /// to any of the events.
    /// </summary>
    public delegate void SceneStart();

    public delegate void GameOver();

    public delegate void PlayGame();

    public delegate void HomeScreen();

    public delegate void Reload();

    public delegate void CoinGift();

    public delegate void GiftWindowHide();

    public delegate void OptionShow();

    public delegate void OptionHide();

    public delegate void NonEveryPlayGover();

    public delegate void NonEveryGone();

    public delegate void NonEveryHome();

    public delegate void ScreenShot();

    public delegate void ScreenShotCaptured();

    public delegate void HomeScreen2();

}
