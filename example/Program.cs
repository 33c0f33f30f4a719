/*
 * Registers a builder for each level, saves the chosen character, loads the splash and then plays
 * by stepping 0.02-second frames and pressing buttons and the mouse as a player would. The
 * builders fill Scenes' static fields, and each build overwrites them, so Main reads them only
 * after the level it needs has been built. At the end the score, coins and top score are read back
 * from PlayerPrefs.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Starts the game and does the engine's part: builds the splash (level 0) and the game
/// (level 1) out of the game's own components, as the scenes would, and runs frames. It takes the
/// daily gift, presses Play, taps a few hops and lets a car run into the player.
/// </summary>
public static class Program
{
    public static void Main()
    {
        // Both builders must be registered before a level is loaded, because Engine.Load runs the
        // builder stored for the index and builds nothing for a missing one.
        Engine.Scene(0, Scenes.BuildSplash);
        Engine.Scene(1, Scenes.BuildGame);
        // The character a player saved earlier; nothing in the game's scripts saves one.
        PlayerPrefs.SetString("Zombie", "Zombie Green");
        Application.LoadLevel(0);
        // 500 frames of 0.02 seconds give the splash at most 10 seconds; the loop ends sooner once
        // another level is loaded.
        for (int i = 0; i < 500 && Application.loadedLevel == 0; i++)
        {
            Engine.Frame(0.02f);
            if (Scenes.giftWindow.activeSelf)
            {
                Debug.Log("Gift window open: pressing the gift button");
                Scenes.buttons.GiftWindowButton();
            }
        }
        // This extra frame gives the game level's components their Start before Play is pressed,
        // since Frame starts each live component not yet started.
        Engine.Frame(0.02f);
        Debug.Log("Pressing Play");
        Scenes.buttons.PlayButton();
        for (int hop = 0; hop < 3; hop++)
        {
            // Press and release at one point move 0 pixels, under MyTouch's tapdistance of 20, so
            // each pair is a tap that hops the player one unit along +x. Each needs its own frame
            // because Frame clears the down and up flags at its end.
            Vector3 at = new Vector3(640f, 360f, 0f);
            Engine.PressMouse(at);
            Engine.Frame(0.02f);
            Engine.ReleaseMouse(at);
            Engine.Frame(0.02f);
        }
        // Runs until the player object is inactive, or for at most 1000 frames (20 seconds).
        for (int i = 0; i < 1000 && Scenes.player.activeSelf; i++)
        {
            Engine.Frame(0.02f);
        }
        Console.WriteLine("Score: " + PlayerPrefs.GetInt("Score"));
        Console.WriteLine("Coins: " + PlayerPrefs.GetInt("Coin"));
        Console.WriteLine("Top score: " + PlayerPrefs.GetInt("TopScore"));
    }
}

/// <summary>The two scenes, laid out as the engine's scene files would.</summary>
public static class Scenes
{
    public static GameObject giftWindow, player, weight;
    public static CameraFollow camera;
    public static UIButtonFunctions buttons;

    /// <summary>
    /// An inactive object gets no Awake from AddComponent, so callers make it with active false,
    /// set its components and fields, and only then call SetActive(true), as with Player and
    /// RightInstantiator. Position is set after the parent, so it is a world position.
    /// </summary>
    public static GameObject Make(string name, Vector3 position, bool active = true, GameObject parent = null)
    {
        GameObject o = new GameObject(name);
        o.SetActive(active);
        if (parent != null) o.transform.parent = parent.transform;
        o.transform.position = position;
        return o;
    }

    public static void BuildSplash()
    {
        Make("EventsManager", new Vector3()).AddComponent<EventsManager>();
        Make("NotificationManager", new Vector3()).AddComponent<NotificationManager>();
        Make("SceneLoader", new Vector3()).AddComponent<SceneLoader>();
        giftWindow = Make("GiftWindow", new Vector3(), false);
        giftWindow.AddComponent<CoinGiftScript>().coinvalue = giftWindow.AddComponent<Text>();
        Make("CoinWindow", new Vector3()).AddComponent<CoinWindow>().window = giftWindow;
        buttons = Make("Buttons", new Vector3()).AddComponent<UIButtonFunctions>();
    }

    public static void BuildGame()
    {
        Make("EventsManager", new Vector3()).AddComponent<EventsManager>();
        Make("GameManager", new Vector3()).AddComponent<GameManager>();
        GameObject video = Make("VideoButton", new Vector3());
        video.AddComponent<Animator>();
        video.AddComponent<VideoButtonActivator>();

        string[] hud = { "Score", "HighScore", "PauseButton", "GoldCoin", "GoldCoinText" };
        GameObject[] elements = new GameObject[hud.Length];
        for (int i = 0; i < hud.Length; i++)
        {
            elements[i] = Make(hud[i], new Vector3(), false);
            if (hud[i] == "Score" || hud[i] == "GoldCoinText")
            {
                elements[i].AddComponent<Text>();
                elements[i].AddComponent<Score>();
            }
        }
        // TopScore is active itself but sits under HighScore (elements[1]), so it stays inactive
        // in the hierarchy until HighScore is activated.
        GameObject top = Make("TopScore", new Vector3(), true, elements[1]);
        top.AddComponent<Text>();
        top.AddComponent<Score>();
        Make("UI", new Vector3()).AddComponent<ActivateElements>().elements = elements;

        player = Make("Player", new Vector3(), false);
        player.tag = "Player";
        Collider body = player.AddComponent<Collider>();
        body.size = new Vector3(0.8f, 1f, 0.8f);
        body.isTrigger = true;
        player.AddComponent<PlayerController>();
        player.AddComponent<Trigger>();
        GameObject zombie = Make("Zombie Green", new Vector3(), false, player);
        zombie.AddComponent<Animator>();
        zombie.AddComponent<AnimEvent>();
        player.AddComponent<CharacterToPlay>().Zombie = new[] { zombie };
        player.SetActive(true);

        weight = Make("Weight", new Vector3(0f, 6f, 0f), false);
        weight.AddComponent<Collider>();
        weight.AddComponent<Rigidbody>();
        weight.AddComponent<Weight>().player = player;

        GameObject eye = Make("Main Camera", new Vector3(-3f, 6f, -3f));
        eye.tag = "MainCamera";
        eye.AddComponent<Camera>();
        camera = eye.AddComponent<CameraFollow>();
        camera.target = player.transform;
        camera.weight = weight;
        Make("Touch", new Vector3()).AddComponent<MyTouch>();

        // The car is built inactive and serves only as the prefab handed to the instantiator; its
        // Ray sits 0.8 behind it in z under Rays.
        GameObject car = Make("Car", new Vector3(), false);
        car.tag = "Vehicle";
        car.AddComponent<Collider>().size = new Vector3(0.9f, 1f, 1.8f);
        car.AddComponent<VehicleRunScript>().Vehiclename = "BlueCar";
        GameObject rays = Make("Rays", new Vector3(), true, car);
        Make("Ray", new Vector3(0f, 0f, -0.8f), true, rays);
        car.AddComponent<VehicleHorn>().rays = rays.transform;
        car.AddComponent<SelfDeactivate>();

        GameObject road = Make("Road", new Vector3(3f, -0.5f, 0f));
        // Children take world positions: the spawner at (3, 0, 8) under Road at (3, -0.5, 0) keeps
        // a local offset of (0, 0.5, 8).
        GameObject spawner = Make("RightInstantiator", new Vector3(3f, 0f, 8f), false, road);
        VehicleInstantiatorScript instantiator = spawner.AddComponent<VehicleInstantiatorScript>();
        instantiator.poolname = "Vehicles";
        instantiator.vehicles = new[] { car };
        spawner.SetActive(true);
        GameObject laneEnd = Make("LaneEnd", new Vector3(3f, 0f, -9f), true, road);
        laneEnd.AddComponent<Collider>().isTrigger = true;
        laneEnd.AddComponent<ColliderEnter>();

        // This replaces the splash level's buttons, so Main's later PlayButton reaches the game
        // level's component.
        buttons = Make("Buttons", new Vector3()).AddComponent<UIButtonFunctions>();
    }
}
