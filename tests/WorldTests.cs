/*
 * Tests the scripts that spawn, move and recycle the world: traffic and train spawners, lane-end
 * cleanup, drifting planks, water triggers and theme lanes. Prefab makes inactive, tagged
 * templates with a collider and a Tracked component, and tests read Tracked.all to count the
 * spawned copies and find where they are. Player makes a tagged trigger body that the spawned
 * objects react to. Time advances through Run and RunUntil, and the assertions read positions,
 * active flags and AudioController.played.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class WorldTests : GameTest
{
    /// <summary>
    /// Length sets the collider's z size (1.8 by default, 10 for trains and 2 for planks); the
    /// template stays inactive.
    /// </summary>
    static GameObject Prefab(string name, string tag, float length = 1.8f)
    {
        GameObject prefab = Make(name, active: false);
        prefab.tag = tag;
        prefab.AddComponent<Collider>().size = new Vector3(0.9f, 1f, length);
        prefab.AddComponent<Tracked>();
        return prefab;
    }

    static GameObject Player(float x, float z)
    {
        // The body is a 0.8 by 0.8 trigger at ground height, placed where each test needs the
        // player.
        GameObject player = Make("Player", x, 0f, z);
        player.tag = "Player";
        Collider body = player.AddComponent<Collider>();
        body.size = new Vector3(0.8f, 1f, 0.8f);
        body.isTrigger = true;
        return player;
    }

    [Fact]
    public void TrafficSpawnsPooledVehiclesThatHonkMoveAndHide()
    {
        PlayerPrefs.SetString("Sound", "Enabled");
        GameObject car = Prefab("Car", "Vehicle");
        car.AddComponent<VehicleRunScript>().Vehiclename = "BlueCar";
        GameObject rays = Make("Rays", parent: car);
        // The horn ray sits 0.8 behind the car's origin, and the spawner at z 8 sends cars in -z
        // toward the player at the origin.
        Make("Ray", 0f, 0f, -0.8f, rays);
        car.AddComponent<VehicleHorn>().rays = rays.transform;
        car.AddComponent<SelfDeactivate>();
        Player(0f, 0f);
        GameObject spawner = Make("LeftInstantiator", 0f, 0f, 8f, active: false);
        VehicleInstantiatorScript instantiator = spawner.AddComponent<VehicleInstantiatorScript>();
        instantiator.poolname = "Cars";
        instantiator.vehicles = new[] { car };
        spawner.SetActive(true);

        // About a second after activation the first car exists, with directionz and ray both -1.
        Run(1.04f);
        VehicleRunScript first = Tracked.all.Single().GetComponent<VehicleRunScript>();
        Assert.Equal((-1f, -1f), (first.directionz, first.ray));
        Run(1f);
        Assert.True(first.transform.position.z < 6.6f);
        // The horn sounds once as the car nears the player. A second car appears only after
        // another 1.5 s, and the horn does not sound again.
        Run(1.5f);
        Assert.Equal(new[] { "CarHorn" }, AudioController.played);
        Assert.Single(Tracked.all);
        Run(1.5f);
        Assert.Equal(2, Tracked.all.Count);
        Assert.Equal(new[] { "CarHorn" }, AudioController.played);

        // Stepping in 0.05 s frames, the first car is still active at about 20.8 s in total; it
        // hides within 0.5 s and is reused from the pool at the spawner's z of 8.
        Run(15.8f, 0.05f);
        Assert.True(first.gameObject.activeSelf);
        RunUntil(() => !first.gameObject.activeSelf, 0.5f);
        RunUntil(() => first.gameObject.activeSelf, 4f);
        Assert.Equal(8f, first.transform.position.z);
    }

    [Fact]
    public void LaneEndHidesObstaclesOnly()
    {
        GameObject end = Make("LaneEnd", 0f, 0f, -10f);
        end.AddComponent<Collider>().isTrigger = true;
        end.AddComponent<ColliderEnter>();
        string[] tags = { "Train", "HeavyVehicle", "Vehicle", "WoodPlank", "Tank", "Player" };
        GameObject[] things = tags.Select(tag => Prefab(tag, tag)).ToArray();
        VehicleHorn horn = things[2].AddComponent<VehicleHorn>();
        foreach (GameObject thing in things)
        {
            thing.transform.position = new Vector3(0f, 0f, -10f);
            thing.SetActive(true);
        }
        // Every tag in the list except Player is hidden on reaching the lane end, and the
        // vehicle's horn flag is false afterwards.
        Engine.Frame(0.02f);
        Assert.Equal(new[] { false, false, false, false, false, true }, things.Select(t => t.activeSelf));
        Assert.False(horn.horn);
    }

    [Fact]
    public void TrainsComeAfterTheSignalAndRingOnlyForAPlayerAtTheCrossing()
    {
        PlayerPrefs.SetString("Sound", "Enabled");
        GameObject train = Prefab("Train", "Train", 10f);
        train.AddComponent<VehicleRunScript>().directionz = -1f;
        GameObject bell = Make("TrainAlarmBell", 0f, 0f, 0f);
        bell.AddComponent<Collider>().isTrigger = true;
        bell.AddComponent<TrainAlarm>();
        GameObject light = Make("Light", active: false);
        GameObject spawner = Make("TrainInstantiatorLeft", 0f, 0f, 30f, active: false);
        VehicleInstantiatorScript instantiator = spawner.AddComponent<VehicleInstantiatorScript>();
        instantiator.poolname = "Trains";
        instantiator.vehicles = new[] { train };
        instantiator.Light = light;
        instantiator.bell = bell;
        spawner.SetActive(true);
        GameObject player = Player(5f, 0f);

        // The signal light is on from about 1.04 s until between 2.44 and 2.64 s, and the train
        // appears between 2.94 and 3.14 s. With the player 5 units from the bell, nothing rings.
        Run(1.04f);
        Assert.True(light.activeSelf);
        Run(1.4f);
        Assert.True(light.activeSelf);
        Run(0.2f);
        Assert.False(light.activeSelf);
        Run(0.3f);
        Assert.Empty(Tracked.all);
        Run(0.2f);
        Assert.Single(Tracked.all);
        Assert.Empty(AudioController.played);

        // Once the player stands at the bell, the crossing bell sounds, and 2.1 s later the pass
        // sound follows.
        player.transform.position = new Vector3();
        RunUntil(() => AudioController.played.Count == 1, 4f);
        Assert.Equal("RailCrossing", AudioController.played[0]);
        Run(2.1f);
        Assert.Equal(new[] { "RailCrossing", "TrainPass2" }, AudioController.played);
    }

    [Fact]
    public void PlanksDriftAndSinkOnceUnderALandingPlayer()
    {
        PlayerPrefs.SetString("Sound", "Enabled");
        GameObject plank = Prefab("Plank", "WoodPlank", 2f);
        plank.AddComponent<VehicleRunScript>();
        plank.AddComponent<Animator>();
        WaterObjectAnim sink = plank.AddComponent<WaterObjectAnim>();
        // pushdown is the y a plank drops to when the player lands on it.
        sink.pushdown = -0.3f;
        Make("RightInstantiator", 0f, 0f, 10f).AddComponent<WaterObjectInstantiator>().woodplanks = new[] { plank };

        // The first plank appears at about 1 s and is near x 1.5 one second later; a second plank
        // appears by 3.6 s.
        Run(1.02f);
        Transform first = Tracked.all.Single().transform;
        Run(1f);
        Assert.Equal(1.5f, first.position.x, 1);
        Assert.Single(Tracked.all);
        Run(1.6f);
        Assert.Equal(2, Tracked.all.Count);

        // Landing sinks the plank to -0.3 in one frame, and 0.3 s later it is back at 0 with one
        // SPLASH. Stepping off and back on splashes again, so the sound plays once per landing.
        GameObject player = Player(first.position.x, 10f);
        Engine.Frame(0.02f);
        Assert.Equal(-0.3f, first.position.y);
        Run(0.3f);
        Assert.Equal(0f, first.position.y);
        Assert.Equal(new[] { "SPLASH" }, AudioController.played);
        player.transform.position = new Vector3(0f, 0f, -5f);
        Engine.Frame(0.02f);
        player.transform.position = first.position;
        Engine.Frame(0.02f);
        Assert.Equal(new[] { "SPLASH", "SPLASH" }, AudioController.played);
    }

    [Theory]
    [InlineData("SPLASH Small")]
    [InlineData("SPLASH Big")]
    public void FallingInTheWaterEndsTheRun(string splash)
    {
        Scenes.BuildGame();
        GameObject water = Make("Water", 1f, 0f, 0f);
        water.AddComponent<Collider>().isTrigger = true;
        // Either water trigger must end the run with its own splash sound when one tap puts the
        // player into the water at x 1: player hidden, score 1, camera stopped.
        if (splash == "SPLASH Small") water.AddComponent<WaterTrigger>();
        else water.AddComponent<WaterLineTrigger>();
        Engine.Frame(0.02f);
        Scenes.buttons.PlayButton();
        Tap();
        Engine.Frame(0.02f);
        Assert.Equal(new[] { splash }, AudioController.played);
        Assert.False(Scenes.player.activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("Score"));
        Assert.True(Scenes.camera.camerastop);
    }

    [Fact]
    public void AThemeLaysLanesAheadOfTheCameraAndReusesFarOnes()
    {
        GameObject eye = Make("Main Camera");
        eye.tag = "MainCamera";
        eye.AddComponent<Camera>();
        GameObject lane = Make("Lane", active: false);
        lane.AddComponent<DisappearLane>();
        lane.AddComponent<Tracked>();
        GameObject[] themes = new GameObject[2];
        GameObject[] platforms = new GameObject[2];
        for (int i = 0; i < 2; i++)
        {
            themes[i] = Make("Theme" + i, active: false);
            platforms[i] = Make("Platform" + i, active: false);
            GameObject controller = Make("Controller" + i, active: false);
            controller.AddComponent<Instantiate>().lanes = new[] { lane };
            controller.AddComponent<LaneCreator>();
            controller.GetComponent<Instantiate>().enabled = controller.GetComponent<LaneCreator>().enabled = false;
            // Each theme is wired to its own platform and to a controller whose lane scripts start
            // disabled, so only the theme that SceneSelector activates should lay lanes.
            ActivateObject activate = themes[i].AddComponent<ActivateObject>();
            activate.platform = new[] { platforms[i] };
            activate.Controller = controller;
        }
        Make("Selector").AddComponent<SceneSelector>().Scene = themes;

        // Two frames activate one theme with its matching platform and give 31 tracked lanes, the
        // farthest at x 30.
        Engine.Frame(0.02f);
        Engine.Frame(0.02f);
        Assert.Single(themes, t => t.activeSelf);
        Assert.Equal(themes.Select(t => t.activeSelf), platforms.Select(p => p.activeSelf));
        Assert.Equal(31, Tracked.all.Count);
        Assert.Equal(30f, Tracked.all.Max(t => t.transform.position.x));

        // Moving the camera to x 60 raises the count to 91, with 10 lanes left behind and hidden.
        // At x 70 hidden lanes are reused rather than new ones made, so the count stays 91 and the
        // oldest lane moves past x 90.
        eye.transform.position = new Vector3(60f, 0f, 0f);
        Engine.Frame(0.02f);
        Assert.Equal(91, Tracked.all.Count);
        Assert.Equal(10, Tracked.all.Count(t => !t.gameObject.activeSelf));
        eye.transform.position = new Vector3(70f, 0f, 0f);
        Engine.Frame(0.02f);
        Assert.Equal(91, Tracked.all.Count);
        Assert.True(Tracked.all[0].gameObject.activeSelf);
        Assert.True(Tracked.all[0].transform.position.x > 90f);
    }
}
