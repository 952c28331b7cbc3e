/*
 * Builds the two scenes that Host registers under "Lobby" and "Game" by creating objects directly,
 * so each one joins the scene that Engine.Load has just cleared. Make places every object at a
 * world position. Prefab takes an object back out of the scene so that it serves only as a
 * template, and Box gives an object the axis-aligned collider that Engine's trigger check reads.
 * Each script's fields are filled in here, so the scripts already have their cameras, prefabs,
 * layouts and waypoints when their Start runs on the first frame.
 */
using System;
using UnityEngine;
using UnityEngine.AI;

/// <summary>
/// The scenes, built in code in place of Unity's scene files and wired as the inspector would; the
/// art is left out, so every object is a blank placeholder.
/// </summary>
public static class Scenes
{
    public static void Lobby()
    {
        Make("TestCube", 0, 0, 0).AddComponent<TestMovement>();

        GameObject ship = Make("LobbyShip", 2.6f, 0, 25);
        GameObject camera = Make("Main Camera", 2.6f, 5, 8, tag: "MainCamera");
        StartCamera startCamera = camera.AddComponent<StartCamera>();
        startCamera.maincam = camera.AddComponent<Camera>();
        startCamera.ship = ship;

        GameObject lobby = Make("Lobby", 0, 0, 0);
        PlayerAddition addition = lobby.AddComponent<PlayerAddition>();
        addition.RedPlayer = Prefab("RedPlayer");
        addition.BluePlayer = Prefab("BluePlayer");
        addition.GreenPlayer = Prefab("GreenPlayer");
        addition.YellowPlayer = Prefab("YellowPlayer");
        // All four layouts share one point and are children of Lobby, so none of them counts as
        // active while Lobby is inactive.
        addition.layout1 = Make("layout1", 2.6f, 0, 17, lobby);
        addition.layout2 = Make("layout2", 2.6f, 0, 17, lobby);
        addition.layout3 = Make("layout3", 2.6f, 0, 17, lobby);
        addition.layout4 = Make("layout4", 2.6f, 0, 17, lobby);
        addition.cannon = Make("cannon", 2.6f, 0, 25).AddComponent<AudioSource>();

        // The name must be a key in SceneManager.scenes, or LoadScene throws an ArgumentException;
        // Host.Start registers "Game" before it loads the Lobby.
        Make("StartButton", 0, 0, 0).AddComponent<StartButton>().Scene = "Game";

        // The camera tour: nine waypoints on a circle around the lobby ship.
        GameObject tour = Make("TourCam", 2.6f, 3, 17);
        tour.AddComponent<Camera>();
        tour.AddComponent<NavMeshAgent>();
        NavMeshCam navMeshCam = tour.AddComponent<NavMeshCam>();
        // Waypoint i+1 sits at angle i × 40° on a circle of radius 5 around (2.6, 3, 25), above
        // the lobby ship: i = 0 gives (2.6, 3, 20) and i = 1 gives about (5.81, 3, 21.17), so the
        // nine points are evenly spaced from 0° to 320°.
        var waypoints = new GameObject[9];
        for (int i = 0; i < 9; i++)
            waypoints[i] = Make("Waypoint" + (i + 1), 2.6f + 5 * (float)Math.Sin(i * Math.PI / 4.5), 3, 25 - 5 * (float)Math.Cos(i * Math.PI / 4.5));
        navMeshCam.target = waypoints[0].transform;
        navMeshCam.one = waypoints[0]; navMeshCam.two = waypoints[1]; navMeshCam.three = waypoints[2];
        navMeshCam.four = waypoints[3]; navMeshCam.five = waypoints[4]; navMeshCam.six = waypoints[5];
        navMeshCam.seven = waypoints[6]; navMeshCam.eight = waypoints[7]; navMeshCam.nine = waypoints[8];
    }

    public static void Game()
    {
        // ShipMovement moves its grandparent forward and slides its parent sideways.
        GameObject root = Make("ShipRoot", 0, 0, 0);
        GameObject slide = Make("ShipSlide", 0, 0, 0, root);
        // Ship1 stands 5 above its parents, because Make's coordinates are world coordinates that
        // the position setter turns into local ones.
        GameObject ship = Make("Ship1", 0, 5, 0, slide);
        Make("COM", 0, 5, -1.75f, ship);
        // The ship's box is 4 wide, 2 tall and 8 long, centred on Ship1's position.
        Box(ship, 4, 2, 8);
        ship.AddComponent<DeathManager>();
        ShipMovement shipMovement = ship.AddComponent<ShipMovement>();

        // Off the deck on either side; they travel with the ship.
        Box(Make("Water", -8, 0, 0, slide, "Water"), 10, 20, 60);
        // The ship's box at x 0 and these 10-wide boxes at x ±8 overlap only when the ship is more
        // than 1 unit off centre relative to them, since |d.x| must fall below (4 + 10) / 2 = 7.
        Box(Make("Water", 8, 0, 0, slide, "Water"), 10, 20, 60);
        // Not under the slide, so it stays put. It overlaps the ship's box once the ship's centre
        // is within 5 of z 60, which is (8 + 2) / 2, with |x| under 32 and heights within 6.
        Box(Make("Rock", 0, 5, 60, tag: "hazard"), 60, 10, 2);

        // Tagged MainCamera so that Camera.main finds it. As a child of ShipRoot it moves with the
        // root, and so do the three camera marks below it.
        GameObject camera = Make("Main Camera", 0, 12, -15, root, "MainCamera");
        camera.AddComponent<Camera>();
        camera.AddComponent<CameraController>().ship = ship;
        shipMovement._camera = camera;
        shipMovement.leftCam = Make("leftCam", -5, 12, -15, root);
        shipMovement.midCam = Make("midCam", 0, 12, -15, root);
        shipMovement.rightCam = Make("rightCam", 5, 12, -15, root);
        shipMovement.Loss = Make("Loss", 0, 0, 0);
        Make("death noise", 0, 0, 0).AddComponent<AudioSource>();

        SpawnPlayers spawn = Make("Spawner", 0, 0, 0).AddComponent<SpawnPlayers>();
        spawn.RedPlayer = Player("RedPlayer");
        spawn.BluePlayer = Player("BluePlayer");
        spawn.GreenPlayer = Player("GreenPlayer");
        spawn.YellowPlayer = Player("YellowPlayer");

        // The sea: a flat grid of nine vertices, 10 units apart.
        GameObject sea = Make("Sea", 0, 0, 0);
        var grid = new Vector3[9];
        // i % 3 picks the column and i / 3 the row, each mapped to -10, 0 or 10: i = 4 is the
        // centre (0, 0, 0) and i = 8 is (10, 0, 10).
        for (int i = 0; i < 9; i++) grid[i] = new Vector3(i % 3 * 10 - 10, 0, i / 3 * 10 - 10);
        sea.AddComponent<MeshFilter>().mesh = new Mesh { vertices = grid };
        sea.AddComponent<WaveGenerator>();

        Make("Wave", 0, 0, 30).AddComponent<WavePropagator>().speed = 1.01f;
    }

    /// <summary>
    /// Sets the parent before the position, and SetParent keeps the world pose, so x, y and z are
    /// world coordinates whatever the parent; a null parent leaves the object at the root.
    /// </summary>
    static GameObject Make(string name, float x, float y, float z, GameObject parent = null, string tag = "Untagged")
    {
        var gameObject = new GameObject(name) { tag = tag };
        gameObject.transform.SetParent(parent?.transform);
        gameObject.transform.position = new Vector3(x, y, z);
        return gameObject;
    }

    /// <summary>
    /// Make adds the object to the scene and Engine.Asset removes it along with its children, so
    /// Find never returns it and Frame never runs its scripts, while its Instantiate copies do join
    /// the scene.
    /// </summary>
    static GameObject Prefab(string name, string tag = "Untagged") => Engine.Asset(Make(name, 0, 0, 0, tag: tag));

    static GameObject Player(string name)
    {
        // The tag is the player's own name, and Instantiate copies the tag to each clone.
        GameObject player = Prefab(name, name);
        player.AddComponent<PlayerMovement>();
        player.AddComponent<Animator>();
        Box(player, 1, 2, 1);
        return player;
    }

    /// <summary>
    /// Adds a new collider on each call; the sizes are full widths, which Engine's overlap test
    /// halves.
    /// </summary>
    static void Box(GameObject gameObject, float x, float y, float z) => gameObject.AddComponent<BoxCollider>().size = new Vector3(x, y, z);
}
