/*
 * Times the splash scene: LoadSplash registers builders for scenes 0 and 1, then loads scene 0,
 * with a flag set when scene 1 is reached. The game loads between 3.9 and 4.1 seconds after the
 * gift is handled, and an untaken gift pauses time until its button pays it.
 */
using UnityEngine;
using Xunit;

public class SplashTests : GameTest
{
    bool gameLoaded;

    void LoadSplash()
    {
        // Reset on every load so each check sees only that load's outcome.
        gameLoaded = false;
        Engine.Scene(0, Scenes.BuildSplash);
        Engine.Scene(1, () => gameLoaded = true);
        Application.LoadLevel(0);
    }

    [Fact]
    public void SplashLoadsTheGameAfterFourSecondsWhenTheGiftIsTaken()
    {
        // The first load takes the gift, so on the second load no window appears and the
        // four-second countdown runs.
        LoadSplash();
        Engine.Frame(0.02f);
        Scenes.buttons.GiftWindowButton();
        LoadSplash();
        Run(3.9f);
        Assert.False(Scenes.giftWindow.activeSelf);
        Assert.False(gameLoaded);
        Run(0.2f);
        Assert.True(gameLoaded);
    }

    [Fact]
    public void DailyGiftStopsTimeUntilItsButtonPaysTheGift()
    {
        PlayerPrefs.SetInt("Coin", 10);
        LoadSplash();
        // At timeScale 0 the ten seconds pass without loading the game; the countdown starts only
        // after the button adds the 50 shown (10 + 50 = 60).
        Run(10f);
        Assert.True(Scenes.giftWindow.activeSelf);
        Assert.Equal(0f, Time.timeScale);
        Assert.Equal("50", Scenes.giftWindow.GetComponent<UnityEngine.UI.Text>().text);
        Assert.False(gameLoaded);

        Scenes.buttons.GiftWindowButton();
        Assert.Equal(60, PlayerPrefs.GetInt("Coin"));
        Assert.False(Scenes.giftWindow.activeSelf);
        Assert.Equal(1f, Time.timeScale);
        Run(3.9f);
        Assert.False(gameLoaded);
        Run(0.2f);
        Assert.True(gameLoaded);
    }
}
