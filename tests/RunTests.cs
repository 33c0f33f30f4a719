/*
 * Tests of a whole run: each test builds the game scene, adds named UI panels and elements, then
 * drives it with frames, taps, swipes and button calls. The checks read animator triggers, saved
 * prefs, positions and the Everyplay recording state. Everything goes through static singletons
 * such as Scenes.buttons, ActivateElements.instance, GameManager.instance and MyTouch.instance.
 * The GameTest constructor resets that static state before each test, so a test sees only its own
 * prefs and objects.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class RunTests : GameTest
{
    /// <summary>
    /// Only ActivateElements elements with these names count as HUD; names a test never registered
    /// are simply absent from the check.
    /// </summary>
    static readonly string[] Hud = { "Score", "HighScore", "PauseButton", "GoldCoin", "GoldCoinText" };

    static bool HudShown(bool shown)
    {
        // All over an empty selection is true, so with no HUD element registered both
        // HudShown(true) and HudShown(false) pass.
        return ActivateElements.instance.elements.Where(e => Hud.Contains(e.name)).All(e => e.activeSelf == shown);
    }

    static void Play()
    {
        // One frame runs before the button so the freshly built scene has had a frame before play
        // starts.
        Engine.Frame(0.02f);
        Scenes.buttons.PlayButton();
    }

    [Fact]
    public void SceneStartFiresTheHomeScreenAnimations()
    {
        Scenes.BuildGame();
        // The panels are made after BuildGame but before the first frame, and each must get
        // exactly one "In" trigger from scene start.
        Animator[] home = { Panel("BackGround"), Panel("CrossText"), Panel("Road"), Panel("MenuPanel") };
        Engine.Frame(0.02f);
        Assert.All(home, anim => Assert.Equal(new[] { "In" }, anim.triggers));
    }

    [Fact]
    public void PlayHidesTheMenuShowsTheHudAndStartsTheRun()
    {
        // Ads and replays are both enabled so Play also takes the video button and recording paths
        // checked below.
        Engine.AdReady = true;
        Everyplay.supported = true;
        Scenes.BuildGame();
        Make("Ads").AddComponent<GameAds>();
        Animator menu = Panel("MenuPanel"), option = Panel("OptionMenuPanel");
        GameObject more = Element("MoreGame", true), coin2 = Element("GoldCoin2", true);
        Engine.Frame(0.02f);
        // The option menu is opened before Play, so the "In", "Out" pair on it shows that Play
        // closes it.
        Scenes.buttons.OnOptionClick();

        Scenes.buttons.PlayButton();
        // The video button's animator is expected to get "IN" in capitals, then "Out".
        Assert.Equal(new[] { "IN", "Out" }, VideoButtonActivator.instance.GetComponent<Animator>().triggers);
        Assert.Equal(new[] { "In", "Out" }, menu.triggers);
        Assert.False(more.activeSelf || coin2.activeSelf);
        Assert.True(HudShown(true));
        Assert.False(Scenes.camera.camerastop);
        Assert.True(MyTouch.instance.Playstart);
        Assert.True(Everyplay.IsRecording());
        Assert.Equal(new[] { "In", "Out" }, option.triggers);
        Assert.False(GameManager.instance.onstart);
    }

    [Fact]
    public void TapsAndSwipesHopThePlayerAndNewRowsScore()
    {
        PlayerPrefs.SetString("Zombie", "Zombie Green");
        Scenes.BuildGame();
        Engine.Frame(0.02f);
        // A tap before PlayButton must not move the player.
        Tap();
        Assert.Equal(0f, Scenes.player.transform.position.x);

        Scenes.buttons.PlayButton();
        Tap();
        Assert.True(Scenes.player.GetComponentInChildren<Animator>().bools["jump"]);
        Engine.Frame(0.02f);
        Assert.True(Scenes.player.GetComponentInChildren<Animator>().bools["jump"]);
        // A downward swipe, two taps and a mostly sideways swipe (dx -100, dy 10) must leave the
        // player at x 2, z 1 with two points scored.
        Swipe(0f, -100f);
        Tap();
        Tap();
        Swipe(-100f, 10f);
        Engine.Frame(0.02f);
        Vector3 at = Scenes.player.transform.position;
        Assert.Equal((2f, 1f), (at.x, at.z));
        Assert.Equal(2, Score.points);
        // The score Text is expected to be the first ActivateElements element.
        Assert.Equal("2", ActivateElements.instance.elements[0].GetComponent<Text>().text);

        Scenes.buttons.Pause();
        // While paused, a tap is ignored, so x stays at 2.
        Tap();
        Assert.Equal(2f, Scenes.player.transform.position.x);
    }

    [Fact]
    public void TheLevelShowsTheSavedCharacterAndLeavesTheKeyAsSaved()
    {
        Scenes.BuildGame();
        Engine.Frame(0.02f);
        Assert.False(Scenes.player.GetComponent<CharacterToPlay>().Zombie[0].activeSelf);
        // With no saved character, the key reads as "" (the stub's default) and the first Zombie
        // object stays hidden.
        Assert.Equal("", PlayerPrefs.GetString("Zombie"));

        PlayerPrefs.SetString("Zombie", "Zombie Green");
        // Registering BuildGame for level 1 makes LoadLevel rebuild the scene, because the base
        // constructor registered no builder.
        Engine.Scene(1, Scenes.BuildGame);
        Application.LoadLevel(1);
        Engine.Frame(0.02f);
        Assert.True(Scenes.player.GetComponent<CharacterToPlay>().Zombie[0].activeSelf);
        Assert.Equal("Zombie Green", PlayerPrefs.GetString("Zombie"));
    }

    [Fact]
    public void CameraMovesOnAndDropsTheWeightOnAPlayerLeftBehind()
    {
        Scenes.BuildGame();
        Play();
        float start = Scenes.camera.transform.position.x;
        // At the default step, 2 seconds is 100 frames of 0.02.
        Run(2f);
        Assert.True(Scenes.camera.transform.position.x > start + 0.5f);
        Assert.False(Scenes.weight.activeSelf);

        // Up to 500 frames are allowed for the player to fall behind the camera and drop the
        // weight; RunUntil asserts that it happened.
        RunUntil(() => Scenes.weight.activeSelf, 10f);
        float ahead = Scenes.camera.transform.position.x;
        Assert.False(Scenes.camera.camerafollow);
        Assert.False(MyTouch.instance.Playstart);
        RunUntil(() => !Scenes.player.activeSelf, 2f);
        Assert.True(Scenes.camera.transform.position.x < ahead - 0.5f);
        // Only "Fall" was played, so the player's end here is the weight, not a car.
        Assert.Equal(new[] { "Fall" }, AudioController.played);
        Assert.True(Scenes.weight.GetComponent<Rigidbody>().isKinematic);
        Assert.True(Scenes.camera.camerastop);
    }

    [Fact]
    public void CarHittingThePlayerEndsTheRunAndSavesTheScores()
    {
        Everyplay.supported = true;
        Scenes.BuildGame();
        Animator label = Panel("BackLabel");
        GameObject coin2 = Element("GoldCoin2");
        Play();
        // Three taps score 3, which must be saved both as Score and as TopScore, since TopScore
        // starts unset and reads 0.
        Tap();
        Tap();
        Tap();
        // Waits up to 10 seconds for a car to hit the player.
        RunUntil(() => !Scenes.player.activeSelf, 10f);
        Assert.Equal("Accident", AudioController.played.Last());
        Assert.Equal(3, PlayerPrefs.GetInt("Score"));
        Assert.Equal(3, PlayerPrefs.GetInt("TopScore"));
        Assert.True(Scenes.camera.camerastop);
        Assert.False(MyTouch.instance.Playstart);
        Assert.False(Everyplay.IsRecording());
        Assert.Equal(new[] { "In" }, label.triggers);
        Assert.True(coin2.activeSelf);
    }

    [Fact]
    public void GameOverWithoutReplaysRaisesItsOwnEventAndKeepsAHigherTopScore()
    {
        // A preset TopScore of 10 is higher than this run's 1, so GameOver must keep it.
        PlayerPrefs.SetInt("TopScore", 10);
        Scenes.BuildGame();
        Animator home2 = Panel("Home2");
        GameObject coin2 = Element("GoldCoin2");
        Play();
        Tap();
        // GameOver is called directly with replays unsupported, so Home2 animates in and GoldCoin2
        // stays hidden, unlike in the car test.
        GameManager.instance.GameOver();
        Assert.Equal(1, PlayerPrefs.GetInt("Score"));
        Assert.Equal(10, PlayerPrefs.GetInt("TopScore"));
        Assert.Equal(new[] { "In" }, home2.triggers);
        Assert.False(coin2.activeSelf);
    }

    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void ReloadPutsEverythingBackForANewRun(bool replays)
    {
        Everyplay.supported = replays;
        Scenes.BuildGame();
        Animator menu = Panel("MenuPanel");
        Play();
        Tap();
        // Up to 12 seconds are allowed for the run to end by itself.
        RunUntil(() => !Scenes.player.activeSelf, 12f);

        Scenes.buttons.Reload();
        Assert.Equal(0, Score.points);
        Assert.True(HudShown(false));
        Assert.Equal("In", menu.triggers.Last());
        Assert.True(Scenes.player.activeSelf);
        Assert.Equal(0f, Scenes.player.transform.position.x);
        // Reload must put the camera back at x -3 and the weight at y 6, hidden and non-kinematic.
        Assert.Equal(-3f, Scenes.camera.transform.position.x);
        Assert.False(Scenes.weight.activeSelf);
        Assert.Equal(6f, Scenes.weight.transform.position.y);
        Assert.False(Scenes.weight.GetComponent<Rigidbody>().isKinematic);
    }

    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void HomeHidesTheHudAndAnimatesTheHomeScreen(bool replays)
    {
        Everyplay.supported = replays;
        UIButtonFunctions.home = false;
        Scenes.BuildGame();
        Animator road = Panel("Road");
        Play();
        Tap();
        Scenes.buttons.Home();
        Assert.Equal("Out", road.triggers.Last());
        Assert.True(HudShown(false));
        // The home flag must be set only when replays are not supported.
        Assert.Equal(!replays, UIButtonFunctions.home);
        Assert.False(GameManager.instance.bannertop);
    }

    [Fact]
    public void Home2LeavesThePauseAndCrossSlidingReloadsTheLevel()
    {
        Everyplay.supported = true;
        Scenes.BuildGame();
        Animator background = Panel("BackGround");
        GameObject paused = Element("PauseMenuPanel");
        Play();
        Scenes.buttons.Pause();
        Scenes.buttons.Home2();
        Assert.False(Everyplay.IsRecording());
        Assert.Equal(1f, Time.timeScale);
        Assert.False(GameManager.instance.pause);
        Assert.False(paused.activeSelf);
        Assert.Equal(new[] { "In", "Out" }, background.triggers);
        // These panels are made after Home2 ran, so any trigger they get would come from later
        // events.
        Animator[] panels = new[] { "CrossText", "Road", "MenuPanel", "BackLabel", "VideoButtonArea", "VideoAdText", "GameButtonsBackLabel", "Restart", "Home", "FBShare", "OptionMenuPanel", "ReplayElements", "Home2", "Restart2", "FBShare2", "ScreenShot" }.Select(Panel).ToArray();

        bool reloaded = false;
        // Level 1's builder is swapped for a flag setter, so the reload is seen without building a
        // new scene.
        Engine.Scene(1, () => reloaded = true);
        background.GetComponent<UIAnimEvents>().CrossSliding2();
        // The reload must come between 0.4 and 0.6 seconds after CrossSliding2, that is between
        // frames 20 and 30.
        Run(0.4f);
        Assert.False(reloaded);
        Run(0.2f);
        Assert.True(reloaded);
        // The reloaded panels listen no more: no event reaches them.
        foreach (System.Action raise in new System.Action[] { EventsManager.SceneStartCall, EventsManager.GameOverCall, EventsManager.ScenePlayCall, EventsManager.HomeScreenCall, EventsManager.HomeScreenCall2, EventsManager.ReloadCall, EventsManager.OptionMenuShow, EventsManager.OptionMenuHide, EventsManager.NonEveryPlayGameOver, EventsManager.NonEveryPlay, EventsManager.NonEveryPlayHome, EventsManager.TakeScreenShot, EventsManager.ScreenShotTaken })
        {
            raise();
        }
        Assert.Equal(new[] { "In", "Out" }, background.triggers);
        Assert.All(panels, panel => Assert.Empty(panel.triggers));
    }

    [Fact]
    public void PauseFreezesTheRunAndResumeRestartsItAQuarterSecondLater()
    {
        Everyplay.supported = true;
        Scenes.BuildGame();
        GameObject panel = Element("PauseMenuPanel");
        Play();
        Scenes.buttons.Pause();
        Assert.True(panel.activeSelf);
        Assert.True(Scenes.camera.camerastop);
        Assert.False(MyTouch.instance.Playstart);
        // With timeScale 0 the stub's deltaTime is 0, so 50 frames of Run must leave the camera
        // where it was.
        Assert.Equal(0f, Time.timeScale);
        Assert.True(Everyplay.paused);
        Vector3 frozen = Scenes.camera.transform.position;
        Run(1f);
        Assert.Equal(frozen, Scenes.camera.transform.position);

        Scenes.buttons.Resume();
        Assert.Equal(1f, Time.timeScale);
        Assert.False(Everyplay.paused);
        // The pause panel hides a quarter second after Resume: it is still shown after 10 frames
        // and gone after 15.
        Run(0.2f);
        Assert.True(panel.activeSelf);
        Run(0.1f);
        Assert.False(panel.activeSelf);
        Assert.False(Scenes.camera.camerastop);
        Assert.True(MyTouch.instance.Playstart);
    }

    [Fact]
    public void OptionButtonTogglesTheOptionMenu()
    {
        Scenes.BuildGame();
        Animator option = Panel("OptionMenuPanel");
        Scenes.buttons.OnOptionClick();
        Scenes.buttons.OnOptionClick();
        Scenes.buttons.OnOptionClick();
        // Each click flips the option menu, so three clicks give "In", "Out", "In".
        Assert.Equal(new[] { "In", "Out", "In" }, option.triggers);
    }

    [Fact]
    public void ARunIsRecordedAndItsReplayShared()
    {
        Everyplay.supported = true;
        Scenes.BuildGame();
        Replay replay = Make("Replay").AddComponent<Replay>();
        // Creating Replay must subscribe it to Everyplay.RecordingStarted; the check looks for the
        // component as a delegate target.
        Assert.Contains(Everyplay.RecordingStarted.GetInvocationList(), d => d.Target == replay);
        Play();
        Assert.True(Everyplay.IsRecording());
        Scenes.buttons.Pause();
        Assert.True(Everyplay.paused);
        Scenes.buttons.Resume();
        Assert.False(Everyplay.paused);
        Run(0.3f);
        Tap();
        GameManager.instance.GameOver();
        Assert.False(Everyplay.IsRecording());

        Scenes.buttons.ShowReplay();
        Scenes.buttons.ShareReplay();
        // The log captures Console output because the base class redirects Console.Out, and the
        // stub's Debug.Log writes to Console.
        Assert.Contains("playing the last recording", log.ToString());
        Assert.Contains("sharing the last recording", log.ToString());
        // The single tap gives a score of 1, stored as the string "1" in the recording's metadata.
        Assert.Equal("1", Everyplay.metadata["Score"]);
        replay.gameObject.SetActive(false);
        // Deactivating Replay must remove its handler; the ?? covers an event left with no
        // handlers, which is null.
        Assert.DoesNotContain(Everyplay.RecordingStarted?.GetInvocationList() ?? new System.Delegate[0], d => d.Target == replay);
    }
}
