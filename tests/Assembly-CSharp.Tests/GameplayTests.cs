/*
 * Builds small worlds for player gameplay and checks the results. Player gives a floor, loop cube,
 * player and checkpoint. Screens adds the overlay, camera effects, audio and shake objects that
 * deaths reach through statics. Head attaches a hands-and-head rig with a throwable head.
 * Components that read references on waking are created inactive with Game.Inactive, filled by
 * hand or by Wire, then activated. Tests move the player with Move, advance time with StandIn.Step
 * or RunFor, and assert on counted event calls, logged lines, PlayerPrefs values and positions.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using FMODUnity;
using Repeat.Achievements;
using TMPro;
using UnityEngine;
using UnityEngine.Animations;
using UnityEngine.Events;
using UnityEngine.Rendering;
using UnityEngine.Rendering.HighDefinition;
using UnityEngine.Splines;
using UnityEngine.UI;
using Xunit;
using static Game;

/// <summary>Player gameplay: states, deaths and lives, hazards, pickups, suit, head, forces, platforms, triggers.</summary>
public class GameplayTests
{
    /// <summary>
    /// DeclaredOnly restricts Wire and the reflection lookups to fields of the named class itself;
    /// inherited fields are not seen.
    /// </summary>
    const BindingFlags I = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

    /// <summary>Fills a component's empty reference fields with the first given object of their type, as the scene would.</summary>
    static T Wire<T>(T c, params object[] refs) where T : Component
    {
        // Only reference-typed fields that are null, or that hold a destroyed Unity object, are
        // filled. Each gets the first entry of refs assignable to its type, so argument order
        // decides when several fit. Fields already set, and fields with no match, are left alone.
        foreach (var f in typeof(T).GetFields(I).Where(f => !f.FieldType.IsValueType && (f.GetValue(c) == null || f.GetValue(c) is Object o && !o)))
            if (refs.FirstOrDefault(f.FieldType.IsInstanceOfType) is object r) f.SetValue(c, r);
        return c;
    }

    static T Add<T>(string name) where T : Component => new GameObject(name).AddComponent<T>();

    /// <summary>Player standing on a 100 m floor, a loop cube around it (not looping), a checkpoint at its feet.</summary>
    internal static PlayerController Player(Vector3 at)
    {
        // The floor's top is at y = 0 and spans 0 to 100 on x and z. The checkpoint is placed
        // where the player starts, so the respawn asserts expect that spot.
        World.Fresh();
        World.Box<BoxCollider>("floor", new Vector3(50, -0.5f, 50), new Vector3(100, 1, 100));
        World.Cube(100);
        var player = World.Player(at);
        World.Box<Checkpoint>("checkpoint", at, Vector3.one, true);
        // One frame lets the new objects run their start-up before the test acts.
        StandIn.Step();
        return player;
    }

    /// <summary>The overlay, camera effects and audio that deaths and no-no zones call through statics.</summary>
    static void Screens()
    {
        // UiMaster's empty Image, TMP text and Animator fields are wired to components on its own
        // object before it wakes.
        var ui = Inactive<UiMaster>("ui", out var go);
        Wire(ui, go.AddComponent<Image>(), go.AddComponent<TextMeshProUGUI>(), go.AddComponent<Animator>());
        go.SetActive(true);
        var fx = Inactive<CameraFX>("camera", out go);
        // CameraFX gets a new VolumeProfile and a Volume before activation.
        fx.profile = ScriptableObject.CreateInstance<VolumeProfile>();
        fx.vignetteEffectVolume = go.AddComponent<Volume>();
        go.SetActive(true);
        Add<AudioControl>("audio").enabled = false;
        Add<CameraShake>("shake");
        StandIn.Step();
    }

    /// <summary>
    /// Builds the head rig. It is parented under the player and constrained to the player's camera.
    /// Its anim controller is disabled and wired with the animator, player and states. The
    /// throwable head is a 0.3 box tagged Head, without gravity, parked at (500, 500, 500) away
    /// from every test area, and used as both the normal and the free prefab.
    /// </summary>
    internal static HandsHeadMaster Head(PlayerController player)
    {
        var hands = Inactive<HandsHeadMaster>("hands", out var go);
        go.transform.SetParent(player.transform, false);
        var anim = go.AddComponent<Animator>();
        go.AddComponent<ParentConstraint>().AddSource(new ConstraintSource { sourceTransform = player.cam });
        hands.animController = go.AddComponent<HandsHeadAnimController>();
        hands.animController.enabled = false;
        Wire(hands.animController, anim, player, player.states);
        hands.rotationFollowTransform = new GameObject("follow").transform;
        hands.headObj = new GameObject("head");
        hands.headObj.transform.SetParent(go.transform, false);
        var thrown = World.Box<Throwable>("thrown", Vector3.one * 500, Vector3.one * 0.3f);
        thrown.tag = "Head";
        thrown.GetComponent<Rigidbody>().useGravity = false;
        hands.throwableHeadPrefab = hands.throwableHeadFreePrefab = thrown.gameObject;
        Wire(hands, anim, player.states);
        go.SetActive(true);
        return hands;
    }

    /// <summary>
    /// Builds a player-trigger box. With once set, the trigger test shows it disables itself after
    /// an entry.
    /// </summary>
    static PlayerTrigger Trigger(Vector3 at, Vector3 size, bool once = false)
    {
        var t = World.Box<PlayerTrigger>("trigger", at, size, true);
        t.onlyOnce = once;
        return t;
    }

    /// <summary>
    /// Sets the body position and the transform position together, so either one read afterwards
    /// gives the new spot.
    /// </summary>
    internal static void Move(PlayerController p, Vector3 to) => p.GetRigidbody().position = p.transform.position = to;
    /// <summary>
    /// Two positions count as the same within 0.1 units.
    /// </summary>
    static void Near(Vector3 expected, Vector3 actual) => Assert.True(Vector3.Distance(expected, actual) < 0.1f, $"{expected} != {actual}");

    /// <summary>
    /// Starting 5 m up, the first landing is a small drop. Moving the player to 34 m then gives a
    /// long drop.
    /// </summary>
    [Fact]
    public void PlayerStatesReportDropsByHeightAndButtSlamsOnce()
    {
        var player = Player(new Vector3(50, 5, 50));
        var drops = new List<string>();
        player.states.OnSmallDrop.AddListener(() => drops.Add("small"));
        player.states.OnLongDrop.AddListener(() => drops.Add("long"));
        StandIn.RunFor(2f);
        Move(player, new Vector3(50, 34, 50));
        StandIn.RunFor(4f);
        Assert.Equal(new[] { "small", "long" }, drops);
        int slams = 0;
        player.states.OnButtSlamStart.AddListener(() => slams++);
        // A second start before ReportButtSlamEnd is ignored. Three starts with one end in between
        // therefore count 2.
        player.states.ReportButtSlamStart();
        player.states.ReportButtSlamStart();
        player.states.ReportButtSlamEnd();
        player.states.ReportButtSlamStart();
        Assert.Equal(2, slams);
        // InitiateDeathStart is static yet marks this player's states as dead.
        PlayerStates.InitiateDeathStart();
        Assert.True(player.states.dead);
    }

    [Fact]
    public void DeathFromAboveCostsALifeAndRespawnsAtTheCheckpoint()
    {
        var player = Player(new Vector3(50, 1, 50));
        Screens();
        new GameObject("lives").AddComponent<LivesManager>();
        // The spikes span x 59 to 61 and y 0 to 1. At x 58.5 the player touches only their side,
        // which does not kill.
        var spikes = World.Box<Death>("spikes", new Vector3(60, 0.5f, 50), new Vector3(2, 1, 2));
        spikes.type = DeathType.crystalSpiked;
        int started = 0;
        player.states.OnDeathStart.AddListener(() => started++);
        Move(player, new Vector3(58.5f, 1, 50));
        StandIn.RunFor(0.5f);
        Assert.Equal(0, started); // touched from the side
        // Dropping onto the top from y 4 starts exactly one death, and it is logged as coming from
        // spikes.
        Move(player, new Vector3(60, 4, 50));
        StandIn.RunFor(1f);
        Assert.Equal(1, started);
        Assert.True(Game.Logged("Death coroutine started from spikes"));
        // The death takes one life, from 10 to 9, and control. Within 3 s the player respawns at
        // the checkpoint (50, 1, 50) with control back.
        Assert.Equal(9, LivesManager.CurrentLives);
        Assert.False(GameMaster.playerIsControllable);
        StandIn.RunFor(3f);
        Assert.True(GameMaster.playerIsControllable);
        Assert.False(player.states.dead);
        Near(new Vector3(50, 1, 50), player.transform.position);
    }

    [Fact]
    public void LivesPersistAndRunningOutIsGameOver()
    {
        World.Fresh();
        Add<LivesManager>("lives");
        // Lives start at 10, and changes are written to the LivesCount PlayerPref.
        Assert.Equal(10, LivesManager.CurrentLives);
        var lost = new List<int>();
        int changed = 0;
        LivesManager.onLifeLost += lost.Add;
        LivesManager.onLifeCountChanged += () => changed++;
        LivesManager.ReportDeath();
        Assert.Equal(9, PlayerPrefs.GetInt("LivesCount"));
        var helper = Add<LivesHelper>("helper");
        helper.SetCount(0);
        helper.SetCount(0);
        Assert.Equal(0, PlayerPrefs.GetInt("LivesCount"));
        LivesManager.ReportDeath();
        Assert.True(Game.Logged("GAME OVER"));
        // onLifeLost receives the remaining count after each loss: 9, then 0, then 0 again. A
        // death at zero also logs GAME OVER.
        Assert.Equal(new[] { 9, 0, 0 }, lost);
        // Add(3) then RemoveOne leaves 2, both in memory and in PlayerPrefs. onLifeCountChanged
        // has fired four times across all these calls.
        helper.Add(3);
        helper.RemoveOne();
        Assert.Equal(2, LivesManager.CurrentLives);
        Assert.Equal(2, PlayerPrefs.GetInt("LivesCount"));
        Assert.Equal(4, changed);
    }

    [Fact]
    public void FoamGluesAndKillsAfterTwoSecondsAndLavaOnlyWhileStoodIn()
    {
        var player = Player(new Vector3(20, 1, 20));
        Screens();
        // The foam spans x and z 48 to 52, and the lava spans 78 to 82. The player starts at (20,
        // 1, 20), away from both, so nothing kills it in the first 3 s.
        var foam = World.Box<FoamBehaviour>("foam", new Vector3(50, 0.5f, 50), new Vector3(4, 1, 4));
        var lava = World.Box<Lava>("lava", new Vector3(80, 0.5f, 80), new Vector3(4, 1, 4));
        // The lava's Death has dieOnCollisionEnter off, so any kill from it comes while the player
        // stays in.
        lava.gameObject.AddComponent<Death>().dieOnCollisionEnter = false;
        lava.groundCollider = new GameObject("lavaground").AddComponent<BoxCollider>();
        int foamed = 0, deaths = 0;
        player.states.OnFoamEntered.AddListener(() => foamed++);
        player.states.OnDeathStart.AddListener(() => deaths++);
        StandIn.RunFor(3f);
        Assert.Equal(0, deaths);
        // On the foam, OnFoamEntered fires once, and within 1 s IsPlayerColliding reports a
        // contact time above 0.1 s. The death follows after about two seconds of contact, logged
        // as coming from foam.
        Move(player, new Vector3(50, 1.6f, 50));
        StandIn.RunFor(1f);
        Assert.Equal(1, foamed);
        Assert.True(FoamBehaviour.IsPlayerColliding(out var t) && t > 0.1f);
        Assert.Equal(0, deaths);
        StandIn.RunFor(2.2f);
        Assert.Equal(1, deaths);
        Assert.True(Game.Logged("Death coroutine started from foam"));
        StandIn.RunFor(3f);
        // After the respawn the player is placed on the lava, and a second death follows within
        // 2.5 s.
        Move(player, new Vector3(80, 1.6f, 80));
        StandIn.RunFor(2.5f);
        Assert.Equal(2, deaths);
    }

    [Fact]
    public void LightningChargesOnePillarForUnderTwoSecondsEveryFiveToTen()
    {
        World.Fresh();
        var lightning = Add<LIGHTNING>("lightning");
        var colliders = new List<BoxCollider>();
        // Each GameObject field of LIGHTNING gets a new object. Fields whose names start with
        // death get a disabled BoxCollider, and these are the kill zones watched here. Every other
        // field object is inactive.
        foreach (var f in typeof(LIGHTNING).GetFields(I).Where(f => f.FieldType == typeof(GameObject)))
        {
            var go = new GameObject(f.Name);
            if (f.Name.StartsWith("death")) { var c = go.AddComponent<BoxCollider>(); c.enabled = false; colliders.Add(c); }
            else go.SetActive(false);
            f.SetValue(lightning, go);
        }
        // No collider is on at 4.9 s, exactly one is on at 5.1 s, and all are off again 2 s later
        // with ChosenPillar empty.
        StandIn.RunFor(4.9f);
        Assert.All(colliders, c => Assert.False(c.enabled));
        StandIn.RunFor(0.2f);
        Assert.Single(colliders, c => c.enabled);
        StandIn.RunFor(2f);
        Assert.All(colliders, c => Assert.False(c.enabled));
        Assert.Empty(lightning.ChosenPillar);
        // With all three pillars flagged destroyed, Strike enables no collider.
        lightning.FlagPillar1Destroyed(); lightning.FlagPillar2Destroyed(); lightning.FlagPillar3Destroyed();
        lightning.Strike();
        Assert.All(colliders, c => Assert.False(c.enabled));
    }

    [Fact]
    public void ANoNoZoneReturnsThePlayerToTheCheckpointOrRestarts()
    {
        var player = Player(new Vector3(50, 1, 50));
        Screens();
        // The achievement list is replaced with a single Data whose codename is
        // SPACE_TIME_TRAVELLER, and the collected list is emptied, so the Contains assert below
        // sees only what the zone grants.
        var data = ScriptableObject.CreateInstance<Data>();
        data.codename = "SPACE_TIME_TRAVELLER";
        World.Set(typeof(AchievementSystem), "availableAchievements", new[] { data });
        AchievementSystem.CollectedAchievements.Clear();
        var zone = Add<NoNoZone>("nono");
        var trigger = World.Box<NoNoZoneTrigger>("zone", new Vector3(60, 1, 50), new Vector3(2, 2, 2), true);
        // The trigger box is a child of the NoNoZone.
        trigger.transform.SetParent(zone.transform);
        // The player waits 0.6 s before entering. Entering returns the player to the checkpoint
        // within 0.4 s and grants the achievement, without a restart.
        StandIn.RunFor(0.6f);
        Move(player, new Vector3(60, 1, 50));
        StandIn.RunFor(0.4f);
        Near(new Vector3(50, 1, 50), player.transform.position);
        Assert.Contains(data, AchievementSystem.CollectedAchievements);
        Assert.False(Game.Logged("RestartScene() called"));
        // With restartLevel set, PlayerEntered does not log the restart at once. After a second
        // call 0.2 s later, RestartScene() is logged within another 0.3 s, and the player is left
        // where it was rather than sent to the checkpoint.
        zone.restartLevel = true;
        Move(player, new Vector3(20, 1, 20));
        zone.PlayerEntered();
        Assert.False(Game.Logged("RestartScene() called"));
        StandIn.RunFor(0.2f);
        zone.PlayerEntered();
        StandIn.RunFor(0.3f);
        Assert.True(Game.Logged("RestartScene() called"));
        Near(new Vector3(20, 1, 20), player.transform.position);
    }

    [Fact]
    public void TheDogShootsAnOverInflatedAirbornePlayerUnlessBlocked()
    {
        var player = Player(new Vector3(50, 10, 50));
        Screens();
        // Gravity is off and the suit disabled with inflation 80, so the player hangs airborne and
        // over-inflated at (50, 10, 50).
        Physics.gravity = Vector3.zero;
        player.bubbleSuit.enabled = false;
        player.bubbleSuit.basicInflationAmount = 80;
        var dog = Inactive<ZepellingDoggoLaserController>("dog", out var go);
        dog.shootingBuildupEmitter = go.AddComponent<StudioEventEmitter>();
        dog.shootEmitter = dog.shootingBuildupEmitter;
        dog.source = go.transform;
        // The dog sits 30 m along z from the player. The LaserBlocker-tagged wall spans z 59.5 to
        // 60.5 between them.
        go.transform.position = new Vector3(50, 10, 80);
        dog.target = player.transform;
        var blocker = World.Box<BoxCollider>("blocker", new Vector3(50, 10, 60), new Vector3(4, 4, 1));
        blocker.tag = "LaserBlocker";
        go.SetActive(true);
        int deaths = 0;
        player.states.OnDeathStart.AddListener(() => deaths++);
        StandIn.RunFor(2f);
        Assert.True(Game.Logged("Shoot!"));
        Assert.Equal(0, deaths);
        // The laser stops at the wall's face toward the dog, z 60.5, and this first shot kills
        // nothing.
        Assert.Equal(60.5f, dog.GetLaserEndingPosition().z, 1);
        // With the blocker's collider disabled, the next shot kills within 1.6 s. After 3 s more
        // the player is back at the checkpoint and the dog is still active.
        blocker.enabled = false;
        StandIn.RunFor(1.6f);
        Assert.Equal(1, deaths);
        StandIn.RunFor(3f);
        Near(new Vector3(50, 10, 50), player.transform.position);
        Assert.True(dog.isActive);
    }

    [Fact]
    public void ACoinFliesToTheHeadAndCounts()
    {
        var player = Player(new Vector3(50, 1, 50));
        var coinManager = Add<CoinManager>("coins");
        Head(player);
        var coin = Inactive<Coin>("coin", out var go);
        coin.isPickupAble = true;
        coin.trailRenderer = go.AddComponent<TrailRenderer>();
        go.transform.position = new Vector3(52, 1.5f, 50);
        go.SetActive(true);
        Coin picked = null;
        CoinManager.onCoinPickedUp += c => picked = c;
        // The coin counts into CurrentLevelCoinCount on its first frame.
        StandIn.Step();
        Assert.Equal(1, CoinManager.CurrentLevelCoinCount);
        // With the head rig present, moving to within 1 m of the coin picks it up within 0.5 s,
        // raises onCoinPickedUp with that coin and logs "Coin collected 1/1". The coin is
        // destroyed within another second.
        Move(player, new Vector3(51, 1, 50));
        StandIn.RunFor(0.5f);
        Assert.Equal(coin, picked);
        Assert.Equal(1, CoinManager.CoinsCollected);
        Assert.True(Game.Logged("Coin collected 1/1"));
        StandIn.RunFor(1f);
        Assert.True(coin == null);
        // With one coin collected, a purchase of 2 fails and a purchase of 1 succeeds.
        Assert.False(CoinManager.AttemptBuy(2));
        Assert.True(CoinManager.AttemptBuy(1));
        go = new GameObject("saved");
        // After the purchase and the save-system destroy message on a fresh coin, CoinsCollected
        // reads 1.
        go.AddComponent<Coin>().SendMessage("OnDestroyFromSaveSystem");
        Assert.Equal(1, CoinManager.CoinsCollected);
        // Raising OnSceneChangeStarted sets both counters to zero.
        World.Raise(typeof(SceneSystem), "OnSceneChangeStarted");
        Assert.Equal(0, CoinManager.CoinsCollected + CoinManager.CurrentLevelCoinCount);
    }

    [Fact]
    public void TheHairpinAndGemsPersistAndShow()
    {
        World.Fresh();
        Add<GameState>("state");
        var manager = Add<HairPinManager>("hairpin");
        // One hairpin object and five gem objects, gem0 to gem4.
        manager.hairpinObjects.Add(new GameObject("pin"));
        for (int i = 0; i < 5; i++) manager.gems.Add(new GameObject("gem" + i));
        var gems = new List<string>();
        GameState.onGemPickedUp += gems.Add;
        StandIn.RunFor(0.2f);
        // The hairpin object is hidden until ReportHairpinObtained.
        Assert.False(manager.hairpinObjects[0].activeSelf);
        GameState.ReportHairpinObtained();
        GameState.ReportGemPickedUp("gemL2");
        // gemL2 shows the second gem object (index 1), raises onGemPickedUp and is saved as 1.
        // gemL9 raises nothing and changes no gem object.
        GameState.ReportGemPickedUp("gemL9");
        Assert.Equal(new[] { "gemL2" }, gems);
        Assert.True(manager.hairpinObjects[0].activeSelf);
        Assert.Equal(new[] { false, true, false, false, false }, manager.gems.Select(g => g.activeSelf));
        Assert.Equal(1, PlayerPrefs.GetInt("gemL2"));
        Assert.Equal(1, PlayerPrefs.GetInt("hasHairpin"));
        Assert.Equal(1, GameState.GemsCollectedCount);
        Assert.Single(manager.GetActiveGems());
    }

    /// <summary>
    /// Places the entry trigger at entry and the leave trigger 20 m further along +x. The pivot is
    /// placed at target. The object is activated only after all three are set.
    /// </summary>
    static ScriptedPlayerMovement Scripted(Vector3 entry, Vector3 target)
    {
        var move = Inactive<ScriptedPlayerMovement>("scripted", out var go);
        move.entryTrigger = Trigger(entry, Vector3.one * 2);
        move.leaveTrigger = Trigger(entry + Vector3.right * 20, Vector3.one * 2);
        move.targetTransform = new GameObject("pivot").transform;
        move.targetTransform.position = target;
        go.SetActive(true);
        return move;
    }

    [Fact]
    public void AGemIsPickedUpAtThePivotOnceTheHairpinIsFound()
    {
        var player = Player(new Vector3(50, 1, 50));
        Add<GameState>("state");
        var gem = Inactive<PickupableGem>("gem", out var go);
        gem.gemId = "gemL3";
        gem.gemGameObject = new GameObject("model");
        // The entry trigger is at x 56, 2 m short of the gem. The pivot target is the origin.
        gem.scriptedMovement = Scripted(new Vector3(56, 1, 50), Vector3.zero);
        go.transform.position = new Vector3(58, 1.5f, 50);
        go.SetActive(true);
        var log = new List<string>();
        gem.onPickupStarted.AddListener(() => log.Add("started"));
        gem.onPickupEnded.AddListener(() => log.Add("ended"));
        StandIn.Step();
        // With the hairpin obtained, stepping into the trigger starts the pickup. At 3.3 s the
        // model is hidden but the pickup has not ended.
        GameState.ReportHairpinObtained();
        Move(player, new Vector3(56, 1, 50));
        StandIn.RunFor(3.3f);
        Assert.Equal(new[] { "started" }, log);
        Assert.False(gem.gemGameObject.activeSelf);
        // A second later the pickup has ended: HasGem3 is set, the gem object is inactive and
        // control is back.
        StandIn.RunFor(1f);
        Assert.Equal(new[] { "started", "ended" }, log);
        Assert.True(GameState.HasGem3);
        Assert.False(go.activeSelf);
        Assert.True(GameMaster.playerIsControllable);
    }

    [Fact]
    public void ScriptedMovementTakesThePlayerToThePivotAndHandsControlBack()
    {
        var player = Player(new Vector3(50, 1, 50));
        var move = Scripted(new Vector3(56, 1, 50), new Vector3(60, 3, 50));
        int reached = 0, left = 0;
        move.onPivotReached.AddListener(() => reached++);
        move.onPlayerLeft.AddListener(() => left++);
        StandIn.Step();
        // Entering takes control away and turns gravity off while the player is carried.
        Move(player, new Vector3(56, 1, 50));
        StandIn.RunFor(1f);
        Assert.False(GameMaster.playerIsControllable);
        Assert.False(player.GetRigidbody().useGravity);
        // By 2.2 s onPivotReached has fired once, and the player is within 0.01 of the pivot (60,
        // 3, 50).
        StandIn.RunFor(1.2f);
        Assert.Equal(1, reached);
        Assert.True(Vector3.Distance(new Vector3(60, 3, 50), player.transform.position) < 0.01f);
        // Leave restores control and gravity, clears vehicleParent and fires onPlayerLeft once.
        move.Leave();
        Assert.True(GameMaster.playerIsControllable && player.GetRigidbody().useGravity);
        Assert.Null(player.vehicleParent);
        Assert.Equal(1, left);
    }

    [Fact]
    public void APickupFliesIntoTheHeadAndIsDestroyed()
    {
        var player = Player(new Vector3(50, 1, 50));
        var hands = Head(player);
        var pickup = Inactive<Pickup>("pickup", out var go);
        go.AddComponent<SphereCollider>();
        go.AddComponent<PlayerTrigger>();
        // The pickup range is 1 m, and the player at x 54 stands exactly 1 m from the pickup at x
        // 55.
        pickup.pickupRange = 1;
        go.transform.position = new Vector3(55, 1, 50);
        go.SetActive(true);
        var log = new List<string>();
        pickup.onPickupStart.AddListener(() => log.Add("start"));
        pickup.onPickupEnd.AddListener(() => log.Add("end"));
        StandIn.Step();
        Move(player, new Vector3(54, 1, 50));
        StandIn.RunFor(0.2f);
        // Within 0.2 s the pickup has started and is parented to the hands rig. About 0.3 s later
        // it has ended and been destroyed.
        Assert.Equal(new[] { "start" }, log);
        Assert.Equal(hands.transform, go.transform.parent);
        StandIn.RunFor(0.3f);
        Assert.Equal(new[] { "start", "end" }, log);
        Assert.True(pickup == null);
    }

    [Fact]
    public void TheSuitInflatesInAFastFallBouncesOffTheFloorAndRefillsBouncyOrFloaty()
    {
        var player = World.Booted(new Vector3(50, 1, 50), () => World.Box<BoxCollider>("floor", new Vector3(50, -0.5f, 50), new Vector3(100, 1, 100)));
        var suit = player.bubbleSuit;
        // The inflate curve reaches 100 at 1 s.
        suit.inflateCurve = AnimationCurve.Linear(0, 0, 1, 100);
        int inflated = 0, super = 0, bounced = 0;
        player.states.OnBubbleSuitInflate.AddListener(() => inflated++);
        player.states.OnBounced.AddListener(() => bounced++);
        suit.onSuperInflated.AddListener(() => super++);
        // Falling from 90 m inflates the suit once within 3.5 s.
        Move(player, new Vector3(50, 90, 50));
        StandIn.RunFor(3.5f);
        Assert.True(suit.inflated);
        Assert.Equal(1, inflated);
        Assert.InRange(suit.inflatedAmount, 1f, 100f);
        // The landing a second later bounces the player up at more than 25 units per second.
        StandIn.RunFor(1f);
        Assert.Equal(1, bounced);
        Assert.True(player.GetRigidbody().velocity.y > 25f);
        // The refiller is built at the origin, away from the player, so 2 s pass without
        // super-inflation.
        var refiller = Inactive<BubbleSuitRefiller>("refill", out var go);
        go.AddComponent<BoxCollider>().isTrigger = true;
        go.AddComponent<PlayerTrigger>().onlyOnce = false;
        refiller.type = RefillerType.Bouncy;
        go.SetActive(true);
        StandIn.RunFor(2f);
        Assert.Equal(0, super);
        // Moved onto the player, the refiller switches the suit to bouncy and raises
        // onSuperInflated once.
        go.transform.position = player.transform.position;
        StandIn.Step(2);
        Assert.True(suit.bouncyInflated && !suit.inflated);
        Assert.Equal(1, super);
        go.SetActive(false);
        Move(player, new Vector3(50, 5, 50)); // dropped from 5 m: each floor contact spends one of the 4 charges
        player.GetRigidbody().velocity = Vector3.zero;
        StandIn.RunFor(6f);
        // The first landing's bounce plus four charged bounces give 5. Afterwards bouncy is off
        // and the player is grounded.
        Assert.Equal(5, bounced);
        Assert.False(suit.bouncyInflated);
        Assert.True(player.flags.HasFlag(PlayerController.Flags.Grounded));
        // Floaty is refilled through the static Refill. A hundred ReportFloatUse calls must lower
        // the float target at least 5 below the amount read before them.
        BubbleSuit.Refill(RefillerType.Floaty);
        StandIn.RunFor(2f);
        float before = suit.floatyInflatedAmount;
        for (int i = 0; i < 100; i++) suit.ReportFloatUse();
        Assert.InRange(suit.floatyInflatedAmountTarget, 0f, before - 5f);
    }

    [Fact]
    public void TheHeadIsThrownOnInputAndReturnsWhenItHitsSomething()
    {
        var player = Player(new Vector3(50, 1, 50));
        var hands = Head(player);
        // The target spans y 0 to 6 and z 54.5 to 55.5, with a wall behind it at z 60.
        var target = World.Box<HeadTrigger>("target", new Vector3(50, 3, 55), new Vector3(2, 6, 1), true);
        World.Box<BoxCollider>("wall", new Vector3(50, 1.5f, 60), new Vector3(10, 10, 1));
        int modes = 0, returned = 0, hit = 0;
        HandsHeadMaster.onHeadModeChanged.AddListener(() => modes++);
        player.states.OnHeadReturn.AddListener(_ => returned++);
        target.onHeadEntered.AddListener(() => hit++);
        StandIn.RunFor(0.2f);
        // A throw sets the free head mode, logs "Throw head" and hides the rig's head.
        InputMaster.onThrowHeadPressed.Invoke();
        Assert.Equal(HeadMode.free, HandsHeadMaster.CurrentHeadMode);
        Assert.True(Game.Logged("Throw head"));
        Assert.False(hands.headObj.activeSelf);
        // Within 0.5 s the thrown head enters the target once, and the target disables itself.
        StandIn.RunFor(0.5f);
        Assert.Equal(1, hit);
        Assert.False(target.enabled);
        // By 1.5 s the head is back: the mode is atPlayer, OnHeadReturn has fired once and the
        // mode has changed twice.
        StandIn.RunFor(1f);
        Assert.Equal(HeadMode.atPlayer, HandsHeadMaster.CurrentHeadMode);
        Assert.Equal(1, returned);
        Assert.True(hands.headObj.activeSelf);
        Assert.Equal(2, modes);
        // Two presses in a row, then a third after 0.2 s, produce one more return in total, logged
        // as "Return head".
        InputMaster.onThrowHeadPressed.Invoke();
        InputMaster.onThrowHeadPressed.Invoke();
        StandIn.RunFor(0.2f);
        InputMaster.onThrowHeadPressed.Invoke();
        Assert.Equal(2, returned);
        Assert.True(Game.Logged("Return head"));
    }

    [Fact]
    public void TheHeadThiefTakesTheHeadAlongItsSplineAndForcesALoop()
    {
        var player = Player(new Vector3(50, 1, 50));
        new GameObject("loop").AddComponent<LoopState>();
        Head(player);
        // Each follower runs a 2 s spline from (50, 1, 60) to (50, 1, 90).
        SplineFollower Follower(string name)
        {
            var f = Add<SplineFollower>(name);
            f.container = Add<SplineContainer>(name + "path");
            f.container.Spline = new Spline(new[] { new BezierKnot(new Vector3(50, 1, 60)), new BezierKnot(new Vector3(50, 1, 90)) });
            f.durationInSecond = 2;
            return f;
        }
        var theft = Inactive<HeadTheft>("theft", out var go);
        go.AddComponent<BoxCollider>().isTrigger = true;
        go.AddComponent<PlayerTrigger>();
        theft.splineFollower = Follower("thief");
        theft.followerTransform = theft.splineFollower.transform;
        theft.transportSpline = Follower("carrier").gameObject.AddComponent<PlayerTransportSpline>();
        theft.transportSpline.follower = theft.transportSpline.GetComponent<SplineFollower>();
        theft.transportSpline.playerPivot = theft.transportSpline.follower.transform;
        // The transport spline's own trigger is parked at (200, 200, 200), far from the player.
        theft.transportSpline.playerTrigger = Trigger(Vector3.one * 200, Vector3.one);
        theft.playerCamAnimator = go.AddComponent<Animator>();
        // A constant curve of 3 over times 0 to 10.
        theft.timeToDurationInSecondsofTransportSpline = AnimationCurve.Constant(0, 10, 3);
        go.SetActive(true);
        StandIn.Step();
        // Moving the theft box onto the player frees the head and forces the ForwardBack loop. It
        // also puts the player on the carrier's pivot, sets the carrier's duration to the curve's
        // 3 s and sets WiggleFast.
        go.transform.position = player.transform.position;
        StandIn.RunFor(1f);
        Assert.Equal(HeadMode.free, HandsHeadMaster.CurrentHeadMode);
        Assert.Equal(SelectedLoop.ForwardBack, LoopState.CurrentLoopDirection);
        Assert.Equal(theft.transportSpline.playerPivot, player.vehicleParent);
        Assert.Equal(3f, theft.transportSpline.follower.durationInSecond);
        Assert.True(theft.playerCamAnimator.GetBool("WiggleFast"));
    }

    [Fact]
    public void ForceVolumesAndContactsPushThePlayer()
    {
        var player = Player(new Vector3(50, 1, 50));
        // Gravity is off, so any rise of the player comes from the volume alone.
        Physics.gravity = Vector3.zero;
        var volume = Inactive<PlayerForceVolume>("volume", out var go);
        go.AddComponent<BoxCollider>().isTrigger = true;
        go.AddComponent<PlayerTrigger>().onlyOnce = false;
        go.transform.position = new Vector3(50, 1, 50);
        go.SetActive(true);
        int entered = 0, exited = 0;
        PlayerForceVolume.onPlayerForceVolumeEntered += () => entered++;
        PlayerForceVolume.onPlayerForceVolumeExited += () => exited++;
        // The volume at the player's spot fires its entered event once and pushes the player up
        // faster than 10 units per second within 0.2 s. The exit event follows within a second.
        StandIn.RunFor(0.2f);
        Assert.Equal(1, entered);
        Assert.True(player.GetRigidbody().velocity.y > 10f);
        StandIn.RunFor(1f);
        Assert.Equal(1, exited);
        // The post spans x 19.5 to 20.5. The player at x 20.9, moving left at 1 unit per second,
        // ends up pushed to an x velocity above 3, and "Force on contact now" is logged.
        var post = World.Box<ForceOnContact>("post", new Vector3(20, 1, 20), new Vector3(1, 4, 1));
        StandIn.Step();
        Move(player, new Vector3(20.9f, 1, 20));
        player.GetRigidbody().velocity = Vector3.left;
        StandIn.Step(3);
        Assert.True(Game.Logged("Force on contact now"));
        Assert.True(player.GetRigidbody().velocity.x > 3f, player.GetRigidbody().velocity.ToString());
        var balloon = Inactive<InflatableBalloon>("balloon", out go);
        balloon.anim = go.AddComponent<Animator>();
        balloon.col = go.AddComponent<MeshCollider>();
        balloon.inflatedColMesh = new Mesh();
        balloon.bouncyOverride = go.AddComponent<BouncyPhysMatOverride>();
        go.SetActive(true);
        StandIn.Step();
        // Inflate sets the animator's inflated bool, enables the bouncy override and swaps the
        // collider's mesh for the inflated one.
        balloon.Inflate();
        Assert.True(balloon.anim.GetBool("inflated") && balloon.bouncyOverride.enabled);
        Assert.Equal(balloon.inflatedColMesh, balloon.col.sharedMesh);
        Assert.True(Game.Logged("inflate ballon: balloon"));
    }

    [Fact]
    public void FogPushesOutAlongItsAxisAndStopsWhenThatAxisLoops()
    {
        var player = Player(new Vector3(10, 1, 10));
        new GameObject("loop").AddComponent<LoopState>();
        var fog = Inactive<RepulsiveTrigger>("fog", out var go);
        // The fog box spans x 25 to 35 around x 30, with axis invX.
        go.AddComponent<BoxCollider>().size = new Vector3(10, 4, 10);
        go.GetComponent<BoxCollider>().isTrigger = true;
        go.AddComponent<PlayerTrigger>().onlyOnce = false;
        go.transform.position = new Vector3(30, 1, 10);
        fog.axis = Axis.invX;
        go.SetActive(true);
        int entered = 0, left = 0;
        player.states.OnFogEntered.AddListener(() => entered++);
        player.states.OnFogLeft.AddListener(() => left++);
        StandIn.Step();
        // A player at x 29 inside the box is pushed toward −x within 0.5 s and counted as entering
        // once.
        Move(player, new Vector3(29, 1, 10));
        StandIn.RunFor(0.5f);
        Assert.Equal(1, entered);
        Assert.True(player.transform.position.x < 29f);
        // Forcing the LeftRight loop reports the player as having left and disables the
        // PlayerTrigger. Returning to None re-enables it within 0.3 s.
        LoopState.ForceLoopState(SelectedLoop.LeftRight);
        Assert.Equal(1, left);
        Assert.False(go.GetComponent<PlayerTrigger>().enabled);
        LoopState.ForceLoopState(SelectedLoop.None);
        StandIn.RunFor(0.3f);
        Assert.True(go.GetComponent<PlayerTrigger>().enabled);
    }

    [Fact]
    public void WindPushesThePlayerAndPausesAndGeysersPlay()
    {
        var player = Player(new Vector3(50, 1, 50));
        var wind = Inactive<WindForce>("wind", out var go);
        go.AddComponent<BoxCollider>().isTrigger = true;
        wind.forceNormal = Vector3.up;
        wind.forceStrength = 0.3f;
        wind.autoSelfPause = true;
        int forced = 0, paused = 0, played = 0;
        wind.onPlayerForced.AddListener(() => forced++);
        wind.OnPause.AddListener(() => paused++);
        wind.OnPlay.AddListener(() => played++);
        go.SetActive(true);
        StandIn.Step();
        // After a frame the wind box is moved onto the player. With autoSelfPause set, it plays,
        // pushes once, pauses and disables its collider. The player is lifted above y 1.5.
        go.transform.position = player.transform.position;
        StandIn.RunFor(0.5f);
        Assert.Equal(1, played);
        Assert.Equal(1, forced);
        Assert.Equal(1, paused);
        Assert.False(go.GetComponent<Collider>().enabled);
        Assert.True(player.transform.position.y > 1.5f);
        Assert.True(Game.Logged("player entered windforce"));
        // A geysir raises its own OnPlay within 3.1 s of creation.
        var geyser = Add<geysir>("geysir");
        geyser.OnPlay.AddListener(() => played++);
        StandIn.RunFor(3.1f);
        Assert.Equal(2, played);
    }

    [Fact]
    public void SlipsPushFromTheCentreAndFoamWaterSlowsUntilLeft()
    {
        var player = Player(new Vector3(50, 1, 50));
        // The manager stays inactive until the slip trigger is its child.
        var manager = Inactive<SlipVolumeManager>("slips", out var go);
        go.transform.position = new Vector3(30, 1, 50);
        var slip = Trigger(new Vector3(30, 1, 50), new Vector3(10, 4, 10)).gameObject.AddComponent<Slip>();
        slip.transform.SetParent(go.transform);
        slip.slipForceStaying = 1;
        go.SetActive(true);
        StandIn.Step();
        // The player at x 28 is 2 m on the −x side of the slip centre at 30. It is marked to slip
        // and pushed to an x velocity below −1.
        Move(player, new Vector3(28, 1, 50));
        StandIn.RunFor(0.3f);
        Assert.True(slip.playerShouldSlip);
        Assert.True(player.GetRigidbody().velocity.x < -1f);
        var water = World.Box<WaterBehaviour>("water", new Vector3(70, 1, 50), new Vector3(4, 4, 4), true);
        StandIn.Step();
        // Inside the water box the forward speed reads 1. After the player is moved away to x 90
        // it reads 8.
        Move(player, new Vector3(70, 1, 50));
        StandIn.Step(3);
        Assert.Equal(1f, player.movementSettings.ForwardSpeed);
        Move(player, new Vector3(90, 1, 50));
        StandIn.Step(3);
        Assert.Equal(8f, player.movementSettings.ForwardSpeed);
    }

    [Fact]
    public void PhysicsPropsPushFloatCollapseWrapAndCrack()
    {
        var player = Player(new Vector3(50, 1, 50));
        var box = World.Box<AddForce>("box", new Vector3(20, 5, 20), Vector3.one);
        box.gameObject.AddComponent<Rigidbody>().useGravity = false;
        box.forceDirection = Vector3.right * 3;
        box.forceStrength = 2;
        box.forceMode = ForceMode.VelocityChange;
        // VelocityChange with direction (3, 0, 0) and strength 2 yields a velocity of (2, 0, 0),
        // not (6, 0, 0), so the direction's length does not scale the result.
        box.Execute();
        StandIn.Step();
        Assert.Equal(new Vector3(2, 0, 0), box.GetComponent<Rigidbody>().velocity);
        Assert.True(Game.Logged("Add force: box"));
        var balloon = World.Box<Balloon>("balloon", new Vector3(30, 20, 30), Vector3.one);
        balloon.gameObject.AddComponent<Rigidbody>();
        // The fast object starts at x 99.9 moving +x at 60.
        var fast = World.Box<PhysicsObj>("fast", new Vector3(99.9f, 50, 50), Vector3.one);
        fast.gameObject.AddComponent<Rigidbody>().useGravity = false;
        fast.GetComponent<Rigidbody>().velocity = Vector3.right * 60;
        var hinge = World.Box<Rigidbody>("hinge", new Vector3(80, 20, 80), Vector3.one);
        hinge.isKinematic = true;
        var collapse = World.Box<CollapseTrigger>("collapse", new Vector3(60, 1, 50), Vector3.one * 2, true);
        // Both private bodies of the collapse trigger point at the kinematic hinge.
        typeof(CollapseTrigger).GetField("rb1", I).SetValue(collapse, hinge);
        typeof(CollapseTrigger).GetField("rb2", I).SetValue(collapse, hinge);
        var crack = World.Box<Crackable>("crack", new Vector3(10, 0.5f, 10), new Vector3(4, 1, 4));
        crack.crackableLayers = new[] { new GameObject("whole"), new GameObject("cracked") };
        // The multiplier is 1 for every angle from 0 to 180.
        crack.angleToMultiplier = AnimationCurve.Constant(0, 180, 1);
        var bouncy = Add<BouncyPhysMatOverride>("bouncy");
        // BouncyPhysMatOverride is expected to give its object the BouncyObject tag on creation.
        Assert.Equal("BouncyObject", bouncy.tag);
        StandIn.RunFor(1f);
        // After a second the balloon falls no faster than 0.5 units per second.
        Assert.InRange(balloon.GetComponent<Rigidbody>().velocity.y, -0.5f, 0f);
        // The fast object's speed reads 30. From x 99.9, travelling for a second at up to 30
        // reaches about 129.9, which the 100-unit loop cube wraps to about 29.9, inside the
        // expected range 0 to 40.
        Assert.Equal(30f, fast.GetComponent<Rigidbody>().velocity.magnitude, 2);
        Assert.InRange(fast.transform.position.x, 0f, 40f);
        // Entering the collapse trigger makes the hinge non-kinematic within two frames.
        Move(player, new Vector3(60, 1, 50));
        StandIn.Step(2);
        Assert.False(hinge.isKinematic);
        player.gameObject.layer = 8; // the game's scenes keep the player on layer 8
        // Dropped from 30 m onto the crackable box, the player cracks it: the whole layer is
        // hidden and the cracked layer is shown.
        Move(player, new Vector3(10, 30, 10));
        StandIn.RunFor(3f);
        Assert.False(crack.crackableLayers[0].activeSelf);
        Assert.True(crack.crackableLayers[1].activeSelf);
    }

    static PlayerTeleport Teleport(string name, Vector3 at, Quaternion rot)
    {
        var t = Inactive<PlayerTeleport>(name, out var go);
        go.transform.SetPositionAndRotation(at, rot);
        // The enter trigger sits 2 m along the teleporter's forward and the leave trigger 8 m
        // along it. Every empty emitter field is wired to one emitter.
        t.enterTrigger = Trigger(at + rot * Vector3.forward * 2, Vector3.one * 2);
        t.leaveTrigger = Trigger(at + rot * Vector3.forward * 8, Vector3.one * 2);
        t.doors = new[] { new GameObject(name + "door").transform };
        t.flashMaterial = new Material(Shader.Find("HDRP/Lit"));
        t.flashCurve = AnimationCurve.Linear(0, 0, 0.2f, 1);
        Wire(t, go.AddComponent<StudioEventEmitter>());
        go.SetActive(true);
        return t;
    }

    [Fact]
    public void ATeleporterPairClosesItsDoorsAndMovesThePlayerMirrored()
    {
        var player = Player(new Vector3(50, 1, 50));
        var a = Teleport("a", new Vector3(20, 0, 20), Quaternion.identity);
        var b = Teleport("b", new Vector3(80, 0, 80), Quaternion.Euler(0, 90, 0));
        a.destinationTeleport = b;
        int used = 0;
        player.states.OnUsedTeleporter.AddListener(() => used++);
        StandIn.Step();
        // The player stands 0.5 right, 1 up and 2 forward of a, inside a's enter trigger.
        Move(player, new Vector3(20.5f, 1, 22));
        StandIn.RunFor(0.6f);
        // Within 0.6 s a's door is rotated to −90° about x, and OnUsedTeleporter has fired once.
        Assert.Equal(Quaternion.Euler(-90, 0, 0), a.doors[0].localRotation);
        Assert.Equal(1, used);
        Assert.True(Game.Logged("ojoj"));
        // b is turned 90° about y. The offset (0.5, 1, 2) turned by 270° about y, which is b's
        // turn plus a half turn, gives (−2, 1, 0.5). Added to b at (80, 0, 80), that gives the
        // expected (78, 1, 80.5).
        Assert.True(Vector3.Distance(new Vector3(78, 1, 80.5f), player.transform.position) < 0.1f);
        // After the arrival, b's enter trigger is disabled.
        Assert.False(b.enterTrigger.enabled);
        StandIn.RunFor(2.2f);
        // 2.2 s later a's door reads −90° about x together with 90° about z.
        Assert.Equal(Quaternion.Euler(-90, 0, 90), a.doors[0].localRotation);
    }

    [Fact]
    public void FogResetMovesThePlayerMidFade()
    {
        var player = Player(new Vector3(50, 1, 50));
        var reset = Add<FogReset>("reset");
        reset.resetPosition = new GameObject("spawn");
        reset.resetPosition.transform.position = new Vector3(10, 1, 10);
        reset.densityFog = Add<ResetDensityFog>("fog");
        reset.densityFog.volume = reset.gameObject.AddComponent<LocalVolumetricFog>();
        // Fog distance runs from 50 at time 0 down to 1 at 1.5 s. The mid event is routed to
        // ReportMidFade.
        reset.densityFog.densityFogDistanceCurve = AnimationCurve.Linear(0, 50, 1.5f, 1);
        reset.densityFog.onMidEvent.AddListener(reset.ReportMidFade);
        reset.ReportPlayerEntered();
        // At 0.7 s the player has not moved. By 0.9 s it is at the reset spot and "moveplayer" is
        // logged.
        StandIn.RunFor(0.7f);
        Near(new Vector3(50, 1, 50), player.transform.position);
        StandIn.RunFor(0.2f);
        Near(new Vector3(10, 1, 10), player.transform.position);
        Assert.True(Game.Logged("moveplayer"));
        // The curve at 0.9 s gives 50 − 49 × 0.9 / 1.5 = 20.6, inside this range.
        Assert.InRange(reset.densityFog.volume.parameters.meanFreePath, 20f, 30f);
    }

    /// <summary>
    /// The platform runs from the origin to (2, 0, 0) at speed 2, and is set inactive while in a
    /// loop.
    /// </summary>
    static MovingPlatform Platform(MovingPlatform.Type type, bool moveOnStart)
    {
        var mp = Inactive<MovingPlatform>("mover", out var go);
        mp.platform = new GameObject("platform");
        mp.startPoint = new GameObject("start");
        mp.endPoint = new GameObject("end");
        mp.endPoint.transform.position = new Vector3(2, 0, 0);
        mp.type = type;
        mp.speed = 2;
        mp.moveOnStart = moveOnStart;
        mp.loopBehaviour = LoopBehaviour.inactiveInLoop;
        go.SetActive(true);
        return mp;
    }

    [Fact]
    public void MovingPlatformsMovePerTypeAndOnButtons()
    {
        World.Fresh();
        var finite = Platform(MovingPlatform.Type.Finite, true);
        var pingPong = Platform(MovingPlatform.Type.PingPong, true);
        var waiting = Platform(MovingPlatform.Type.Finite, false);
        StandIn.RunFor(0.5f);
        // At speed 2 the finite platform has covered about 1 of its 2 units after 0.5 s. The one
        // that does not move on start stays at the origin until ButtonPressed.
        Assert.InRange(finite.platform.transform.position.x, 0.9f, 1.1f);
        Assert.Equal(Vector3.zero, waiting.platform.transform.position);
        waiting.ButtonPressed();
        StandIn.RunFor(1.5f);
        // By 2 s both finite platforms rest at (2, 0, 0), and the ping-pong one is Waiting there.
        Assert.Equal(new Vector3(2, 0, 0), finite.platform.transform.position);
        Assert.Equal(new Vector3(2, 0, 0), waiting.platform.transform.position);
        Assert.Equal(MovingPlatform.State.Waiting, pingPong.GetCurrentState());
        Assert.Equal(new Vector3(2, 0, 0), pingPong.platform.transform.position);
        StandIn.RunFor(1.5f);
        // 1.5 s later the ping-pong platform is heading back, below x 1.9 with movingForward
        // false, and "increase 0.0" is logged.
        Assert.InRange(pingPong.platform.transform.position.x, 0f, 1.9f);
        Assert.False(pingPong.movingForward);
        Assert.True(Game.Logged("increase 0.0"));
    }

    [Fact]
    public void PlatformsSinkUnderThePlayerAndElevatorsDrop()
    {
        var player = Player(new Vector3(50, 1, 50));
        Screens();
        var sinking = Inactive<SinkingPlatform>("sinking", out var go);
        sinking.platform = new GameObject("top");
        sinking.playerTrigger = Trigger(new Vector3(20, 1, 20), Vector3.one * 2);
        // With maxDepth 1, the top is expected between −0.9 and −0.6 after 0.8 s of standing on
        // it. It reads 0 a second later.
        sinking.maxDepth = 1;
        go.SetActive(true);
        var elevator = World.Box<ElevatorTrigger>("elevator", new Vector3(80, 1, 80), Vector3.one * 2, true);
        var car = World.Box<Rigidbody>("car", new Vector3(80, 30, 80), Vector3.one);
        car.isKinematic = true;
        var mp = Platform(MovingPlatform.Type.Finite, false);
        mp.enabled = false;
        // Wire gives the car's body, the moving platform and the light object to whichever empty
        // ElevatorTrigger fields match their types.
        Wire(elevator, car, mp, new GameObject("light"));
        int drops = 0;
        elevator.onDrop.AddListener(() => drops++);
        StandIn.Step();
        Move(player, new Vector3(20, 1, 20));
        StandIn.RunFor(0.8f);
        Assert.InRange(sinking.platform.transform.localPosition.y, -0.9f, -0.6f);
        StandIn.RunFor(1f);
        Assert.Equal(0f, sinking.platform.transform.localPosition.y);
        // Entering drops the car once and makes it non-kinematic. Within 7 s the car is kinematic
        // again, the platform enabled and the trigger destroyed.
        Move(player, new Vector3(80, 1, 80));
        StandIn.Step(2);
        Assert.Equal(1, drops);
        Assert.False(car.isKinematic);
        StandIn.RunFor(7f);
        Assert.True(car.isKinematic && mp.enabled);
        Assert.True(elevator == null);
    }

    [Fact]
    public void MoversFollowParentAndReset()
    {
        World.Fresh();
        // The loop cube is 10 units.
        Add<LoopCube>("cube").loopSize = Vector3.one * 10;
        var target = new GameObject("target").transform;
        var spider = Add<ConcreteSpiderMovememt>("spider");
        spider.transform.position = new Vector3(5, 5, 0.01f);
        var mover = Add<ObjectMovement>("mover");
        mover.movementVector = Vector3.up;
        var follow = Add<FollowTransform>("follow");
        follow.target = target;
        follow.transform.position = Vector3.right;
        var tracker = Add<GameObjectTracker>("tracker");
        tracker.targetObject = target.gameObject;
        var parenter = Add<Parenter>("child");
        typeof(Parenter).GetField("parent", I).SetValue(parenter, target);
        var reset = Add<ResetPosition>("reset");
        reset.resetPosition = new GameObject("saved").transform;
        // The reset object stands at (3, 3, 3) when the first second runs. It is later moved to
        // the origin before PositionReset.
        reset.transform.position = new Vector3(3, 3, 3);
        var points = Add<LoopEntryPointManager>("points");
        var list = new List<LoopEntryPoint> { Add<LoopEntryPoint>("p0"), Add<LoopEntryPoint>("p1") };
        // p0 stays at the origin and p1 is at (9, 9, 9).
        list[1].transform.position = Vector3.one * 9;
        typeof(LoopEntryPointManager).GetField("points", I).SetValue(points, list);
        var platform = Add<PlatformMovement>("lift");
        platform.movementCurve = AnimationCurve.Linear(0, 0, 1, 1);
        platform.YmovementLimits = new Vector2(0, 2);
        int ups = 0;
        platform.OnMoveUpStarted.AddListener(() => ups++);
        StandIn.RunFor(1f);
        target.position = new Vector3(0, 0, 5);
        parenter.Attach();
        reset.transform.position = Vector3.zero;
        reset.PositionReset();
        StandIn.RunFor(0.5f);
        // After 1.5 s the spider, which started at z 0.01, lies between z 8 and 9.5. The up mover
        // has risen to about 1.5.
        Assert.InRange(spider.transform.position.z, 8f, 9.5f);
        Assert.InRange(mover.transform.position.y, 1.4f, 1.6f);
        // follow keeps its starting offset of (1, 0, 0) from the moved target. tracker copies the
        // target's position, and Attach parents the child to the private parent.
        Assert.Equal(new Vector3(1, 0, 5), follow.transform.position);
        Assert.Equal(target.position, tracker.transform.position);
        Assert.Equal(target, parenter.transform.parent);
        // PositionReset puts the object back at (3, 3, 3), where it stood earlier, rather than at
        // resetPosition's origin.
        Assert.Equal(new Vector3(3, 3, 3), reset.transform.position);
        // (8, 8, 8) is nearer p1 at (9, 9, 9) than p0 at the origin.
        Assert.Equal(list[1], points.GetClosest(new Vector3(8, 8, 8)));
        // With limits 0 to 2 on y, the lift is between 0.4 and 1.6, and OnMoveUpStarted has fired
        // once.
        Assert.InRange(platform.transform.position.y, 0.4f, 1.6f);
        Assert.Equal(1, ups);
    }

    [Fact]
    public void APlayerTriggerRelaysEnterStayAndLeaveAndIgnoresExtraColliders()
    {
        var player = Player(new Vector3(50, 1, 50));
        var trigger = Trigger(new Vector3(20, 1, 20), Vector3.one * 2);
        var log = new List<string>();
        trigger.onPlayerEntered.AddListener(() => log.Add("in"));
        trigger.onPlayerEnteredWithReference.AddListener(c => log.Add(c.name));
        trigger.onPlayerStay.AddListener(() => { if (!log.Contains("stay")) log.Add("stay"); });
        trigger.onPlayerLeave.AddListener(() => log.Add("out"));
        // The extra box is tagged Player but sits on layer 13 with a kinematic body. It stays
        // inside the trigger yet raises nothing, so the tag alone does not count as the player.
        var extra = World.Box<BoxCollider>("extra", new Vector3(20, 1, 20), Vector3.one);
        extra.tag = "Player";
        extra.gameObject.layer = 13;
        extra.gameObject.AddComponent<Rigidbody>().isKinematic = true;
        StandIn.Step(2);
        Assert.Empty(log);
        // Entering sets PlayerInTrigger and logs the entry.
        Move(player, new Vector3(20, 1, 20));
        StandIn.Step(3);
        Assert.True(trigger.PlayerInTrigger);
        Assert.True(Game.Logged("Player trigger (trigger) entered"));
        Move(player, new Vector3(50, 1, 50));
        StandIn.Step(2);
        // The expected order is the plain entered event, then the entered-with-reference event
        // with the name "player", then one stay (recorded once), then leave.
        Assert.Equal(new[] { "in", "player", "stay", "out" }, log);
        // With onlyOnce set, the next entry disables both the component and its collider.
        trigger.onlyOnce = true;
        Move(player, new Vector3(20, 1, 20));
        StandIn.Step(2);
        Assert.False(trigger.enabled || trigger.GetComponent<Collider>().enabled);
    }

    [Fact]
    public void RelaysAndHelpersPassOnCollisionsAndToggleThings()
    {
        var player = Player(new Vector3(50, 1, 50));
        // The reporter box spans y 0 to 1 at (20, 20).
        var reporter = World.Box<CollisionReporter>("reporter", new Vector3(20, 0.5f, 20), new Vector3(2, 1, 2));
        var collisionTrigger = reporter.gameObject.AddComponent<CollisionTrigger>();
        collisionTrigger.collisionTarget = player.gameObject;
        Collision seen = null;
        int hits = 0;
        reporter.onCollision.AddListener(c => seen = c);
        collisionTrigger.onCollisionWithTarget.AddListener(() => hits++);
        var toggled = Add<Animator>("toggled");
        var enabler = World.Box<EnableComponentTrigger>("enabler", new Vector3(80, 1, 80), Vector3.one * 2, true);
        enabler.tagComparison = "Player";
        enabler.targets = new Behaviour[] { toggled };
        enabler.invert = true;
        var anim = Add<AnimEvent>("anim");
        anim.secondAnimEvent.AddListener(() => hits += 10);
        var once = Inactive<DisableAfterFrameCount>("frames", out var go);
        once.frameCount = 2;
        go.SetActive(true);
        var doomed = Add<DelayedDestroy>("doomed");
        var hidden = Inactive<DisableAtRuntime>("hidden", out var hiddenGo);
        typeof(DisableAtRuntime).GetField("self", I).SetValue(hidden, true);
        hiddenGo.SetActive(true);
        // The player is dropped onto the reporter from y 2 and then from 2.5. onCollision passes
        // the player's collider, and the hit count is 1 after both drops.
        Move(player, new Vector3(20, 2, 20));
        StandIn.Step(20);
        Move(player, new Vector3(20, 2.5f, 20));
        StandIn.Step(20);
        Assert.Equal(player.GetComponent<Collider>(), seen.collider);
        Assert.Equal(1, hits);
        // InvokeSecondEvent runs secondAnimEvent, which adds 10.
        anim.InvokeSecondEvent();
        Assert.Equal(11, hits);
        // With invert set, the Player-tagged player inside the enabler disables the animator.
        // Leaving enables it again.
        Move(player, new Vector3(80, 1, 80));
        StandIn.Step(2);
        Assert.False(toggled.enabled);
        Move(player, new Vector3(50, 1, 50));
        StandIn.Step(2);
        Assert.True(toggled.enabled);
        // DisableAfterFrameCount with a count of 2, and DisableAtRuntime with its private self
        // flag set, have both deactivated their objects. The DelayedDestroy object is gone after 2
        // s more.
        Assert.False(go.activeSelf || hiddenGo.activeSelf);
        StandIn.RunFor(2f);
        Assert.True(doomed == null);
    }
}
