/*
 * Checks the sound toggle, coin spawning and pickup, the saved character choice, the store window
 * buttons and a text flipper. Each test wires component fields before activation where startup
 * reads them, then steps time with Engine.Frame, Run or RunUntil. Results are read from
 * PlayerPrefs, active flags, Text contents and AudioController.played.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ShopTests : GameTest
{
    /// <summary>
    /// Puts a Score on the same object as the Text it fills; as the checks below show, the object's
    /// name picks what it displays: the coin count for GoldCoinText and the saved top score for
    /// TopScore.
    /// </summary>
    static Text Counter(string name)
    {
        GameObject o = Make(name);
        Text text = o.AddComponent<Text>();
        o.AddComponent<Score>();
        return text;
    }

    [Fact]
    public void SoundStartsEnabledTogglesAndSilencesTheGame()
    {
        // An existing Disable setting survives GameManager's startup; the setting defaults to
        // Enabled only after DeleteAll and a fresh game.
        PlayerPrefs.SetString("Sound", "Disable");
        Make("GameManager").AddComponent<GameManager>();
        Assert.Equal("Disable", PlayerPrefs.GetString("Sound"));
        Application.LoadLevel(1);
        PlayerPrefs.DeleteAll();
        Scenes.BuildGame();
        GameObject on = Make("On"), off = Make("Off");
        SoundIconChanger icons = Make("Icons").AddComponent<SoundIconChanger>();
        icons.enable = on;
        icons.disable = off;
        Engine.Frame(0.02f);
        Assert.Equal("Enabled", PlayerPrefs.GetString("Sound"));
        Assert.True(on.activeSelf && !off.activeSelf);

        // Toggling swaps the icons, and with sound disabled a whole run of three taps, ending when
        // the player is gone, records no sound.
        Scenes.buttons.SoundSetting();
        Engine.Frame(0.02f);
        Assert.True(off.activeSelf && !on.activeSelf);
        Scenes.buttons.PlayButton();
        Tap();
        Tap();
        Tap();
        RunUntil(() => !Scenes.player.activeSelf, 10f);
        Assert.Empty(AudioController.played);

        Scenes.buttons.SoundSetting();
        Assert.Equal("Enabled", PlayerPrefs.GetString("Sound"));
    }

    [Fact]
    public void ACoinSpawnsBouncesAndPaysTheTouchingPlayer()
    {
        // Sound is enabled so the pickup sound is recorded; the top score of 7 is what the
        // TopScore counter must show.
        PlayerPrefs.SetString("Sound", "Enabled");
        PlayerPrefs.SetInt("TopScore", 7);
        Text coins = Counter("GoldCoinText"), top = Counter("TopScore");
        // The ground's top face is at y 0 (centre -0.5, height 1), so a coin dropped from 0.6
        // should land just above 0.
        Make("Ground", 0f, -0.5f, 0f).AddComponent<Collider>().size = new Vector3(10f, 1f, 10f);
        GameObject coin = Make("Coin", active: false);
        coin.AddComponent<Collider>().size = new Vector3(0.2f, 0.2f, 0.2f);
        coin.AddComponent<Rigidbody>();
        coin.AddComponent<CoinAnim>();
        coin.AddComponent<Tracked>();
        GameObject creator = Make("CoinCreator", active: false);
        Make("Spot", -2f, 0.6f, 0f, creator);
        Make("Spot", 2f, 0.6f, 0f, creator);
        creator.AddComponent<CoinCreator>().coinprefab = coin;
        creator.SetActive(true);

        // One frame spawns exactly one coin at one of the two spots, x = -2 or 2.
        Engine.Frame(0.02f);
        Transform spawned = Tracked.all.Single().transform;
        Assert.Equal(2f, System.Math.Abs(spawned.position.x));
        Assert.Equal("10", coins.text);
        Assert.Equal("7", top.text);
        // Once landed, the coin is kinematic; its bounce rises 0.05 within 0.14 s and returns to
        // the landing height 0.14 s later.
        Run(0.9f);
        float landed = spawned.position.y;
        Assert.True(landed < 0.1f && spawned.gameObject.GetComponent<Rigidbody>().isKinematic);
        Run(0.14f);
        Assert.Equal(landed + 0.05f, spawned.position.y, 3);
        Run(0.14f);
        Assert.Equal(landed, spawned.position.y);

        // A Player-tagged trigger placed at the coin's x collects it: the coin hides, "Coin" plays
        // and the counter goes from 10 to 11.
        GameObject player = Make("Player", spawned.position.x, 0f, 0f);
        player.tag = "Player";
        player.AddComponent<Collider>().isTrigger = true;
        Run(0.04f);
        Assert.False(spawned.gameObject.activeSelf);
        Assert.Equal(new[] { "Coin" }, AudioController.played);
        Assert.Equal("11", coins.text);

        // The display is capped, so a stored 100500 shows as 100000.
        PlayerPrefs.SetInt("Coin", 100500);
        Engine.Frame(0.02f);
        Assert.Equal("100000", coins.text);
    }

    [Fact]
    public void TheSavedCharacterIsTheOnlyOneShown()
    {
        // "Business Man" selects index 8 of the ten zombies, and only that one is activated.
        PlayerPrefs.SetString("Zombie", "Business Man");
        GameObject player = Make("Player");
        GameObject[] zombies = Enumerable.Range(0, 10).Select(i => Make("Zombie" + i, parent: player, active: false)).ToArray();
        player.AddComponent<CharacterToPlay>().Zombie = zombies;
        Engine.Frame(0.02f);
        Assert.Equal(new[] { 8 }, Enumerable.Range(0, 10).Where(i => zombies[i].activeSelf));
    }

    [Fact]
    public void StoreButtonsOpenAndCloseTheirWindows()
    {
        UIButtonFunctions buttons = Make("Buttons").AddComponent<UIButtonFunctions>();
        GameObject scroll = Element("ScrollPanel"), earn = Element("CoinEarnWindow"), view = Element("ScrollView");
        GameObject login = Element("LoginPanel", true), facebook = Element("FacebookPanel", true);
        buttons.StoreWindowShow();
        Assert.True(scroll.activeSelf);
        buttons.StoreWindowHide();
        Assert.False(scroll.activeSelf);

        // BuyButtonClick answers OnClick by sending MethodName with value to Reciver, which here
        // opens CoinEarnWindow through ActivateElements.
        BuyButtonClick buy = Make("Buy").AddComponent<BuyButtonClick>();
        buy.Reciver = ActivateElements.instance.gameObject;
        buy.MethodName = "ActivateE";
        buy.value = "CoinEarnWindow";
        buy.gameObject.SendMessage("OnClick");
        Assert.True(earn.activeSelf);
        buttons.BuyWindowClose();
        Assert.True(view.activeSelf && !earn.activeSelf);

        buttons.LoginPanelClose();
        buttons.FacebookPanelClose();
        Assert.False(login.activeSelf || facebook.activeSelf);
    }

    /// <summary>
    /// While the mouse is held, each frame swaps the text between "Hello" and "HI"; once the mouse
    /// is released, it stays as last set.
    /// </summary>
    [Fact]
    public void HoldingTheMouseFlipsTheTextEachFrame()
    {
        test flip = Make("Test").AddComponent<test>();
        flip.textt = flip.gameObject.AddComponent<Text>();
        flip.textt.text = "Hello";
        Engine.Frame(0.02f);
        Assert.Equal("Hello", flip.textt.text);
        Engine.PressMouse(new Vector3());
        Engine.Frame(0.02f);
        Assert.Equal("HI", flip.textt.text);
        Engine.Frame(0.02f);
        Assert.Equal("Hello", flip.textt.text);
        Engine.ReleaseMouse(new Vector3());
        Engine.Frame(0.02f);
        Assert.Equal("Hello", flip.textt.text);
    }
}
