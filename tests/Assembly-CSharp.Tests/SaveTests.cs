/*
 * Drives the save system through boot, save, scene change and load cycles, and covers Steam
 * achievement and stat reporting and the binary read and write helpers. Start resets the game, or
 * reboots onto an existing data path, and clears the static events of the scene, save, achievement
 * and coin systems. It then registers the entry level's crate and coin and boots with a player in
 * the persistent scene. Tests change state, save, move away or restart, load, and check what came
 * back. player is static and reassigned by every Start.
 */
using System.IO;
using Repeat.Achievements;
using Repeat.SaveSystem;
using Steamworks;
using UnityEngine;
using Xunit;

public class SaveTests
{
    /// <summary>
    /// Start boots into Entry; Other is the scene tests move to before loading.
    /// </summary>
    const string Entry = "Assets/Scenes/Level1.unity", Other = "Assets/Scenes/Level2.unity";
    static PlayerController player;

    // A scene object as the editor saves it: its IDs are set before Awake.
    static GameObject Saved(string name, ulong id, Vector3 position)
    {
        var g = new GameObject(name);
        g.SetActive(false);
        // Both components carry the same id value.
        g.AddComponent<UniqueID>().uniqueId = new ID { value = id };
        g.AddComponent<DestroyBehaviour>().uniqueId = new ID { value = id };
        g.transform.position = position;
        g.SetActive(true);
        return g;
    }

    // Boots into the entry level (a crate and a coin in it) with the player in the persistent scene.
    static void Start(string dataPath = null)
    {
        // Given a data path, StandIn.Reset boots onto it, which lets a test reboot over an earlier
        // run's saved data.
        if (dataPath == null) Game.Fresh(); else StandIn.Reset(dataPath);
        foreach (var t in new[] { typeof(SceneSystem), typeof(GameSave), typeof(AchievementSystem), typeof(CoinManager) }) Game.ClearEvents(t);
        StandIn.SceneBuilders[Entry] = s => { Saved("crate", 2, Vector3.one); Saved("coin", 3, Vector3.zero); };
        Game.Boot(() =>
        {
            var p = Saved("Player", 1, Vector3.zero);
            // Saved leaves the player active, so it is switched off while the body and controller
            // are added and its orientation and camera are parented, then switched back on.
            p.SetActive(false);
            p.AddComponent<Rigidbody>().isKinematic = true;
            player = p.AddComponent<PlayerController>();
            player.orientation = new GameObject("orientation").transform;
            player.orientation.SetParent(p.transform, false);
            player.cam = new GameObject("cam").transform;
            player.cam.SetParent(player.orientation, false);
            p.AddComponent<CoinManager>();
            p.SetActive(true);
        });
        // Two seconds let boot and the entry scene finish.
        StandIn.RunFor(2);
    }

    [Fact]
    public void LoadBringsBackTheSceneTransformsAndThePlayersLook()
    {
        Start();
        GameObject.Find("crate").transform.position = new Vector3(5, 6, 7);
        player.transform.position = new Vector3(9, 0, 0);
        // Yaw 90 is set on the body and pitch 20 on the camera, as the look's targets.
        player.mouseLook.Init(Quaternion.Euler(0, 90, 0), Quaternion.Euler(20, 0, 0), true);
        // Save is waited on directly, while the load below is driven by frames.
        GameSave.Save().Wait();
        SceneSystem.GoTo(Other);
        StandIn.RunFor(2);
        // Position and look are zeroed, so only the load can bring them back.
        player.transform.position = Vector3.zero;
        player.mouseLook.Init(Quaternion.identity, Quaternion.identity, true);
        var loaded = 0;
        GameSave.OnGameLoaded += () => loaded++;

        var load = GameSave.Load();
        StandIn.RunFor(2);

        Assert.True(load.IsCompletedSuccessfully);
        Assert.Equal(1, loaded);
        Assert.Equal(Entry, SceneSystem.GetCurrentScene().Value.path);
        Assert.Equal(new Vector3(5, 6, 7), GameObject.Find("crate").transform.position);
        Assert.Equal(new Vector3(9, 0, 0), player.transform.position);
        Assert.Equal(Quaternion.Euler(0, 90, 0), player.mouseLook.CharacterTargetRotation);
        // Quaternion == allows a small tolerance, unlike the exact comparison used by
        // Assert.Equal.
        Assert.True(Quaternion.Euler(20, 0, 0) == player.mouseLook.CameraTargetRotation); // the look re-derives its pitch each frame
    }

    [Fact]
    public void ObjectsDestroyedBeforeASaveAreDestroyedAgainOnLoad()
    {
        Start();
        Object.Destroy(GameObject.Find("coin"));
        // One step lets the destruction take effect before saving.
        StandIn.Step();
        GameSave.Save().Wait();
        SceneSystem.RestartScene();
        StandIn.RunFor(2);
        // The restart rebuilds the scene and the coin is back until the load replays its
        // destruction.
        Assert.NotNull(GameObject.Find("coin"));

        GameSave.Load();
        StandIn.RunFor(2);

        Assert.Null(GameObject.Find("coin"));
        Assert.NotNull(GameObject.Find("crate"));
    }

    [Fact]
    public void ACoinPickupSavesTwoSecondsLater()
    {
        Start();
        StandIn.Log.Clear();
        CoinManager.ReportCoinPickup(null);
        // At 1.5 s there is no save yet; by 2.5 s the delayed save has run and logged its timing.
        StandIn.RunFor(1.5f);
        Assert.False(GameSave.Exists());
        StandIn.RunFor(1);
        Assert.True(Game.Logged("GameSave invoked from SaveAfterTimeout took"));
        Assert.True(GameSave.Exists());
    }

    [Fact]
    public void DemoFinishCollectsGameFinishedForSteamAndAfterAReboot()
    {
        Start();
        Data collected = null;
        AchievementSystem.OnAchievementCollected += d => collected = d;

        new GameObject("outro").AddComponent<AchievementDemoFinish>().DemoFinished();
        StandIn.RunFor(2.5f); // the autosave it starts

        Assert.Equal("GAME_FINISHED", collected.codename);
        // The achievement reaches Steam, and after a reboot onto the same data path it is still
        // among the collected ones.
        Assert.Contains("GAME_FINISHED", SteamUserStats.Achieved);
        Start(StandIn.DataPath);
        Assert.Contains(AchievementSystem.CollectedAchievements, d => d.codename == "GAME_FINISHED");
    }

    [Fact]
    public void CoinPickupsReachTheSteamStat()
    {
        Start();
        CoinManager.ReportCoinPickup(null);
        CoinManager.ReportCoinPickup(null);
        StandIn.RunFor(2.5f); // the autosave they start
        // After two pickups the coin stat reads 2 once the autosave has run.
        Assert.Equal(2, SteamUserStats.Stored["L1DEMO_CoinCollectedCount"]);
    }

    [Fact]
    public void ATruncatedSaveLoadsNothing()
    {
        Start();
        GameSave.Save().Wait();
        var file = GameSave.GetFileNameForSlot(0);
        // Cuts the last four bytes off slot 0's file; loading it fails, logs, and leaves the game
        // in Other.
        File.WriteAllBytes(file, File.ReadAllBytes(file)[..^4]);
        SceneSystem.GoTo(Other);
        StandIn.RunFor(2);

        GameSave.Load();
        StandIn.RunFor(2);

        Assert.Equal(Other, SceneSystem.GetCurrentScene().Value.path);
        Assert.True(Game.Logged("GameSave: cannot load"));
    }

    [Fact]
    public void IdsVectorsAndRotationsRoundTripAndIdsAreKeys()
    {
        var id = ID.Random();
        var ms = new MemoryStream();
        var w = new BinaryWriter(ms);
        w.WriteID(id);
        w.WriteVector3(new Vector3(1, 2, 3));
        w.WriteQuaternion(Quaternion.Euler(10, 20, 30));
        ms.Position = 0;
        var r = new BinaryReader(ms);

        // A Vector3 is 3 floats = 12 bytes and a Quaternion 4 floats = 16 bytes, together 28; the
        // remaining 8 bytes are the ID.
        Assert.Equal(8, ms.Length - 28);
        Assert.Equal(id, r.ReadID());
        Assert.Equal(new Vector3(1, 2, 3), r.ReadVector3());
        Assert.Equal(Quaternion.Euler(10, 20, 30), r.ReadQuaternion());
        // A new ID built from the same value finds the key, so ID equality and hashing go by
        // value.
        Assert.True(new System.Collections.Generic.Dictionary<ID, int> { [id] = 1 }.ContainsKey(new ID { value = id.value }));
    }
}
