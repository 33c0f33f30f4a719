/*
 * Drives the Facebook, video ad and NativeX sample scripts through their public methods and checks
 * the resulting coins, button states, animator triggers and log lines. Each test builds its own
 * objects and steps time with Engine.Frame or Run. The Facebook test is one ordered session, from
 * login through paid share and like, screenshot post, logout, focus changes and a level reload,
 * and every check depends on the PlayerPrefs, log and SPFacebook singleton state that the earlier
 * steps left.
 */
using NativeX;
using NativeX.UnityPlugin;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ServiceTests : GameTest
{
    /// <summary>
    /// Splitting on n matches yields n + 1 pieces, so "aXbXc" with "X" gives 3 pieces and a count
    /// of 2; an empty string gives 0.
    /// </summary>
    static int Count(string all, string part)
    {
        return all.Split(part).Length - 1;
    }

    [Fact]
    public void FacebookSignsInPaysForSharesAndLikesAndSharesTheScreen()
    {
        SPFacebook facebook = SA_Singleton<SPFacebook>.instance;
        // Logging out first means the later IsLoggedIn check depends on FBLogin alone, not on any
        // earlier state of the shared instance.
        facebook.Logout();
        facebook.userInfo = new FB_UserInfo { Name = "Ann Lee", UserName = "ann", FirstName = "Ann" };
        // Starting at 100 makes each paid action show as a step of 20: 120 after the share and 140
        // after the like.
        PlayerPrefs.SetInt("Coin", 100);
        GameObject login = Element("LoginPanel"), panel = Element("FacebookPanel");
        Button share = Make("Share").AddComponent<Button>(), like = Make("FBLikeButton").AddComponent<Button>();
        share.gameObject.AddComponent<FBButton>();
        like.gameObject.AddComponent<FBButton>();
        Animator screenshot = Panel("ScreenShot");
        SocialFunctions social = Make("Social").AddComponent<SocialFunctions>();
        social.text = social.gameObject.AddComponent<Text>();

        // While logged out, FBStart opens the login panel and records Facebook as the network;
        // after login, the same call opens the Facebook panel.
        social.FBStart();
        Assert.True(login.activeSelf);
        Assert.Equal("Facebook", LoginWindow.socialnetwork);
        social.FBLogin();
        Assert.False(login.activeSelf);
        Run(0.3f);
        Assert.True(facebook.IsLoggedIn);
        Assert.Equal("Ann", social.text.text);
        social.FBStart();
        Assert.True(panel.activeSelf);

        social.FBShare();
        // One frame lets the share reward land, so coins reach 120 and only the share button is
        // disabled.
        Engine.Frame(0.02f);
        Assert.Equal(120, PlayerPrefs.GetInt("Coin"));
        Assert.False(share.interactable);
        Assert.True(like.interactable);
        // With Everyplay reported as supported, Post pays nothing and, as the trigger check below
        // shows, does not slide the screenshot panel in.
        Everyplay.supported = true;
        social.Post();
        Assert.Equal(120, PlayerPrefs.GetInt("Coin"));
        Everyplay.supported = false;
        social.LikePage();
        Engine.Frame(0.02f);
        Assert.Equal(140, PlayerPrefs.GetInt("Coin"));
        Assert.False(like.interactable);
        Assert.Contains("OpenURL fb://page/", log.ToString());
        social.InviteFriends();
        Assert.Contains("Facebook invite: Play with me", log.ToString());

        // With Everyplay unsupported, Post only fires "In"; PostScreenShot then fires "Out" and
        // sends the share intent.
        social.Post();
        Assert.Equal(new[] { "In" }, screenshot.triggers);
        social.PostScreenShot();
        Engine.Frame(0.02f);
        Assert.Equal(new[] { "In", "Out" }, screenshot.triggers);
        Assert.Contains("Share intent 'Hello Share Intent' to facebook.katana", log.ToString());

        social.FBLogOut();
        Run(0.3f);
        Assert.False(facebook.IsLoggedIn || panel.activeSelf);
        facebook.ChangeFocus(false);
        Assert.Equal(0f, Time.timeScale);
        facebook.ChangeFocus(true);
        Assert.Equal(1f, Time.timeScale);

        // The expected total of 2 is the earlier ChangeFocus(true) plus this one, so after the
        // reload a single focus change must log the message once.
        Application.LoadLevel(1);
        Make("Social").AddComponent<SocialFunctions>();
        facebook.ChangeFocus(true);
        Assert.Equal(2, Count(log.ToString(), "FB OnFocusChanged: True"));
    }

    [Fact]
    public void VideoAndOfferButtonsShowTheirAds()
    {
        Scenes.BuildGame();
        GameAds ads = Make("Ads").AddComponent<GameAds>();
        GameObject offers = Element("OfferWindowsPanel");
        Engine.Frame(0.02f);
        // With no ad ready, neither button animates the video button or logs anything from Unity
        // Ads.
        Scenes.buttons.VideoButton();
        Scenes.buttons.PlayButton();
        Assert.Empty(VideoButtonActivator.instance.GetComponent<Animator>().triggers);
        Assert.DoesNotContain("Unity Ads", log.ToString());

        Engine.AdReady = true;
        Scenes.buttons.VideoButton();
        Assert.Contains("Unity Ads: video shown", log.ToString());
        Scenes.buttons.VideoOfferWall();
        Assert.True(offers.activeSelf);
        Scenes.buttons.CloseVideoWindow();
        Assert.False(offers.activeSelf);

        // Each of the three offer paths shows the STOREOPEN placement and is dismissed before the
        // next, which gives the count of 3.
        Scenes.buttons.OfferWall();
        NativeXPlugin.DismissAd();
        ads.simpleoffer = true;
        Scenes.buttons.VideoOfferWall();
        NativeXPlugin.DismissAd();
        Scenes.buttons.ShowOffer();
        NativeXPlugin.DismissAd();
        Assert.False(offers.activeSelf);
        Assert.Equal(3, Count(log.ToString(), "NativeX: showing STOREOPEN"));
    }

    [Fact]
    public void SampleSceneShowsOneFetchedAdAtATimeAndSumsRewards()
    {
        // The object stays inactive until its button fields are set, so the component's startup
        // sees them; one frame then enables all five buttons and starts the music.
        GameObject o = Make("Sample", active: false);
        AudioSource music = o.AddComponent<AudioSource>();
        SampleScene sample = o.AddComponent<SampleScene>();
        Button[] buttons = new Button[5];
        for (int i = 0; i < 5; i++)
        {
            buttons[i] = Make("Button" + i).AddComponent<Button>();
            buttons[i].interactable = false;
        }
        sample.uiButtonGameLaunch = buttons[0];
        sample.uiButtonMainMenu = buttons[1];
        sample.uiButtonLevelFailed = buttons[2];
        sample.uiButtonStoreOpen = buttons[3];
        sample.uiButtonPlayerGenEvent = buttons[4];
        o.SetActive(true);
        Engine.Frame(0.02f);
        Assert.All(buttons, b => Assert.True(b.interactable));
        Assert.True(music.isPlaying);

        // An ad that plays audio stops the music. While it is up, a second click shows nothing, so
        // the showing count stays at 1.
        NativeXPlugin.GetAdInfo(NativeXAdPlacement.MAINMENU).WillPlayAudio = true;
        sample.onMainMenuButtonClicked();
        sample.onGameLaunchButtonClicked();
        Assert.False(buttons[1].interactable);
        Assert.True(buttons[0].interactable);
        Assert.False(music.isPlaying);
        Assert.Equal(1, Count(log.ToString(), "NativeX: showing"));

        // Rewards granted during one ad are summed (5 + 10 = 15) and reported on dismissal, which
        // also resumes the music and re-enables the main menu button.
        NativeXPlugin.AddReward(5);
        NativeXPlugin.AddReward(10);
        NativeXPlugin.DismissAd();
        Assert.Contains("total rewards: 15", log.ToString());
        Assert.True(music.isPlaying);
        Assert.True(buttons[1].interactable);
        sample.onGameLaunchButtonClicked();
        Assert.False(buttons[0].interactable);
        NativeXPlugin.DismissAd();
    }
}
