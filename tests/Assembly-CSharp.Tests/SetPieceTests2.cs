/*
 * Drives larger set pieces in a booted world: cranes and bags, vehicles that wrap across the loop
 * cube, the spaceship, the filling machine, the reactor, the trophy dog, automats and shops, the
 * companion cube, the flapper and the crystal. Shared helpers build a player on a 100 m floor
 * inside a loop cube of size 100, place transforms, triggers and scripted movements, and wire
 * private fields with Set and Get before the objects are activated. Tests then run simulated time
 * and assert positions, event order and state. Several tests check that crossing a face of the
 * cube shifts the player, and objects tied to it, by 100 along the crossed axis.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using FMODUnity;
using Obi;
using Repeat.Achievements;
using Repeat.SaveSystem;
using TMPro;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.Animations;
using UnityEngine.Events;
using UnityEngine.UI;
using Xunit;
using static Game;

/// <summary>Set pieces: crane and bag, vehicles, spaceship, filling machine, reactor, trophy dog, automats, cube, flapper, crystal.</summary>
public class SetPieceTests2
{
    const BindingFlags I = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
    /// <summary>
    /// The parent is set with worldPositionStays false and the world position assigned afterwards,
    /// so the given point is in world space even under a parent.
    /// </summary>
    static Transform At(string name, Vector3 at, Transform parent = null)
    {
        var t = new GameObject(name).transform;
        t.SetParent(parent, false);
        t.position = at;
        return t;
    }

    /// <summary>The player, built in the persistent scene, standing on its level's 100 m floor inside a loop cube of 100.</summary>
    static PlayerController Player(Vector3 at, string floorTag = "Untagged") => World.Booted(at, () =>
    {
        World.Box<BoxCollider>("floor", new Vector3(50, -0.5f, 50), new Vector3(100, 1, 100)).tag = floorTag;
        new GameObject("cube").AddComponent<LoopCube>().loopSize = Vector3.one * 100;
    });

    /// <summary>
    /// Sets the rigidbody and the transform together, so physics and the transform agree on the new
    /// place before the next step.
    /// </summary>
    static void Move(PlayerController p, Vector3 to) => p.GetRigidbody().position = p.transform.position = to;

    /// <summary>The body put just past the cube's face: the player wraps itself across it.</summary>
    static void Cross(PlayerController p, Vector3 past) { Move(p, past); StandIn.Step(2); }

    /// <summary>
    /// With onlyOnce off, the trigger fires again every time the player re-enters.
    /// </summary>
    static PlayerTrigger Trigger(Vector3 at)
    {
        var t = World.Box<PlayerTrigger>("trigger", at, Vector3.one * 2, true);
        t.onlyOnce = false;
        return t;
    }

    /// <summary>
    /// Builds an inactive scripted movement whose leave trigger sits 20 m along +x from its entry
    /// trigger and whose target pivot faces the given direction, then activates it.
    /// </summary>
    static ScriptedPlayerMovement Scripted(Vector3 entry, Vector3 pivot, Vector3 forward)
    {
        var move = Inactive<ScriptedPlayerMovement>("scripted", out var go);
        (move.entryTrigger, move.leaveTrigger) = (Trigger(entry), Trigger(entry + Vector3.right * 20));
        move.targetTransform = At("pivot", pivot);
        move.targetTransform.forward = forward;
        go.SetActive(true);
        return move;
    }

    // crane and bag
    [Fact]
    public void CraneRollsOnItsRailTowardsAPlayerMoreThan250Away()
    {
        // The player is at x 50 and the crane at x −210, 260 m away, which is beyond the 250 m
        // that sets it rolling.
        Player(new Vector3(50, 1, 50));
        var crane = Inactive<CraneManager>("crane", out var go);
        go.transform.position = new Vector3(-210, 0, 50);
        crane.column = new GameObject("column");
        Set(crane, "moveCrane", true);
        Set(crane, "player", GameMaster.currentController);
        var wheel = At("wheel", Vector3.zero);
        Set(crane, "wheels", new List<Transform> { wheel });
        Set(crane, "wheelRotationSpeed", 100f);
        go.SetActive(true);

        // After 3 s the crane is expected between x −175 and x −165, about 13 m/s, with its wheel
        // turned.
        StandIn.RunFor(3);
        Assert.True(crane.movingOnRail);
        Assert.InRange(go.transform.position.x, -175, -165);
        Assert.NotEqual(Quaternion.identity, wheel.rotation);
        // By 18 s in total the crane has stopped near the player at x 50.
        StandIn.RunFor(15);
        Assert.False(crane.movingOnRail);
        Assert.InRange(go.transform.position.x, 45, 55);
        // Crossing the +x face at 100.5 wraps the player back by 100, and the crane is expected to
        // move with it to about x −50.
        Cross(GameMaster.currentController, new Vector3(100.5f, 1, 50));
        Assert.InRange(go.transform.position.x, -55, -45);
    }

    [Fact]
    public void BagFliesDownToItsPlaceOpensItsDoorAndReportsAForcedClose()
    {
        Player(new Vector3(50, 1, 50));
        var bag = Inactive<BagFollower>("bag", out var go);
        go.transform.position = new Vector3(20, 0, 20);
        bag.doorObj = new GameObject("door");
        bag.autoOpenAndCloseDoor = true;
        int closed = 0;
        bag.onDoorForceClosed.AddListener(() => closed++);
        go.SetActive(true);
        StandIn.Step();
        // On its first step the bag is placed at x 100, y 70, keeping its z of 20, before flying
        // down to its place.
        Assert.Equal(new Vector3(100, 70, 20), go.transform.position);

        // Within 6 s the bag is within 0.5 m of its start place, with the door opened between 20
        // and 112 degrees about z.
        StandIn.RunFor(6);
        Assert.True(Vector3.Distance(new Vector3(20, 0, 20), go.transform.position) < 0.5f);
        Assert.InRange(bag.doorObj.transform.localEulerAngles.z, 20, 112);
        // A forced close reports onDoorForceClosed once and brings the door back to about 0
        // degrees.
        bag.ForceDoorClose();
        StandIn.RunFor(2);
        Assert.Equal(1, closed);
        Assert.InRange(bag.doorObj.transform.localEulerAngles.z, 0, 1);
    }

    [Fact]
    public void FightingBagHoldsTheTargetsHeightAndPaysOutRope()
    {
        World.Fresh();
        var rope = Inactive<RopeLengthController>("rope", out _);
        // The rope's target offset of 20 is the cap that payout approaches.
        rope.targetLengthOffset = 20;
        var bag = Inactive<BagFollowerFight>("bag", out var go);
        (bag.fightTarget, bag.center, bag.target, bag.craneRotationHead) = (At("player", new Vector3(30, 10, 40)), At("center", Vector3.zero), At("t", Vector3.zero), At("head", Vector3.zero));
        (bag.ropeLengthController, bag.fightType, bag.ropeExtensionSpeed) = (rope, FightType.direct, 10);
        (bag.yMinMax, bag.distanceMinMax) = (new Vector2(0, 100), new Vector2(10, 60));
        go.SetActive(true);

        // The rope offset is near 10 after 1 s and 17–19 after 3 s, still short of 20. The bag
        // matches the target's height of 10 and sits 50 m out horizontally, which is √(30² + 40²)
        // and lies inside the 10–60 distance range.
        StandIn.RunFor(1);
        Assert.InRange(rope.lengthOffset, 9, 11);
        Assert.Equal(10, go.transform.position.y, 3);
        Assert.Equal(50, new Vector2(go.transform.position.x, go.transform.position.z).magnitude, 2);
        StandIn.RunFor(2);
        Assert.InRange(rope.lengthOffset, 17, 19);
    }

    [Fact]
    public void PlowSetsItsColumnsFromTheHeadAndItsAnimEventCollapsesAPillar()
    {
        World.Fresh();
        var plow = Inactive<CranePlow>("plow", out var go);
        (plow.mainHead, plow.rotationHead) = (new GameObject("head"), new GameObject("rot"));
        (plow.column, plow.column2, plow.column3, plow.column4) = (new GameObject("c1"), new GameObject("c2"), new GameObject("c3"), new GameObject("c4"));
        (plow.mainHeadToColumnPosition, plow.firstColumneXoffset) = (AnimationCurve.Linear(0, 0, 10, 5), 2);
        plow.pillar12 = new GameObject("pillar").AddComponent<PillarMaster>();
        plow.pillar12.anim = plow.pillar12.gameObject.AddComponent<Animator>();
        // With the head at local x 4, the first column is expected at 4 and column4 at 2, which is
        // the curve's value at 4 (0–10 mapped onto 0–5).
        plow.mainHead.transform.localPosition = new Vector3(4, 0, 0);
        go.SetActive(true);
        StandIn.Step();
        Assert.Equal(4, plow.column.transform.localPosition.x, 3);
        Assert.Equal(2, plow.column4.transform.localPosition.x, 3);
        // The left report for pillar 12 sets the pillar animator's Collapse flag.
        plow.AnimEventReport12Left();
        Assert.True(plow.pillar12.anim.GetBool("Collapse"));
    }

    [Fact]
    public void BagEscapesUpOnlyItsMaximumTimes()
    {
        World.Fresh();
        var escape = new GameObject("bag").AddComponent<BagEscape>();
        escape.movable = new GameObject("movable").AddComponent<StaticObjectMovable>();
        escape.movable.moveOffset = Vector3.up;
        // Six MoveUp calls with a 1 m offset raise the movable only 4 m, so escapes stop at four.
        for (int i = 0; i < 6; i++) escape.MoveUp();
        Assert.Equal(4, escape.movable.transform.position.y);
    }

    // vehicles
    static T Vehicle<T>(PlayerController player, Vector3 at, out Rigidbody body) where T : Component
    {
        // Gravity is off, so the body's velocity comes only from the vehicle's own forces; player,
        // seat and emitters are assigned by field name.
        var v = Inactive<T>("vehicle", out var go);
        go.transform.position = at;
        body = go.AddComponent<Rigidbody>();
        body.useGravity = false;
        Set(v, "player", player);
        Set(v, "playerPivot", At("seat", at + Vector3.up, go.transform));
        Set(v, "movementEmitter", Emitter("event:/move"));
        Set(v, "windEmitter", Emitter("event:/wind"));
        return v;
    }

    [Fact]
    public void VehiclePushesOnForwardInputOncePerSecondWhileGrounded()
    {
        var player = Player(new Vector3(10, 1, 10));
        var car = Vehicle<VehicleController>(player, new Vector3(50, 2, 50), out var body);
        (car.pushForce, car.downForce) = (5, 0);
        body.gameObject.SetActive(true);
        // With forward input held and pushForce 5, velocity is zero at 0.9 s and (0, 5, 5) by 1.2
        // s. It is unchanged at 1.7 s, so each push comes after a full second and none repeats
        // before the next one.
        World.Input("vertical", 1f);
        StandIn.RunFor(0.9f);
        Assert.Equal(Vector3.zero, body.velocity);
        StandIn.RunFor(0.3f);
        Assert.True(Vector3.Distance(new Vector3(0, 5, 5), body.velocity) < 0.01f, body.velocity.ToString());
        StandIn.RunFor(0.5f);
        Assert.True(Vector3.Distance(new Vector3(0, 5, 5), body.velocity) < 0.01f, body.velocity.ToString());
    }

    [Fact]
    public void VehicleWrapsAcrossTheLoopEdgeCarryingThePlayerAndTheOffset()
    {
        var player = Player(new Vector3(10, 1, 10));
        // The vehicle starts at x 1 and moves at −20 m/s, so within 0.2 s it passes the cube's x 0
        // face.
        var car = Vehicle<VehicleController>(player, new Vector3(1, 50, 50), out var body);
        car.loopCube = Object.FindObjectOfType<LoopCube>();
        body.gameObject.SetActive(true);
        body.velocity = new Vector3(-20, 0, 0);
        // The shader offset is reset first, so the later check sees only this wrap.
        Shader.SetGlobalVector("_RepeatPlayerOffset", Vector4.zero);
        var crossed = new List<Vector3>();
        player.OnPlayerEdgeCross.AddListener(crossed.Add);
        StandIn.RunFor(0.2f);

        // The crossing is reported once with an x of −100, the body reappears between x 95 and
        // 100, and the global _RepeatPlayerOffset carries the same −100.
        Assert.Single(crossed);
        Assert.Equal(-100, crossed[0].x, 2);
        Assert.InRange(body.position.x, 95, 100);
        Assert.True(Game.Logged("WRAP"));
        Assert.Equal(new Vector4(-100, 0, 0, 0), Shader.GetGlobalVector("_RepeatPlayerOffset"));
    }

    [Fact]
    public void CraneVehicleJumpsOffTheSlideAndReportsItsWrap()
    {
        // The floor is tagged Slide so that the sled counts as on a slide.
        var player = Player(new Vector3(10, 1, 10), "Slide");
        InputMaster.onJumpPressed = new UnityEvent();
        InputMaster.onJumpReleased = new UnityEvent();
        var sled = Vehicle<CraneVehicleController>(player, new Vector3(1.5f, 2, 50), out var body);
        (sled.sled, sled.playerPivotParent) = (At("sled", body.position, body.transform), At("pivots", body.position, body.transform));
        // No constant down force, a jump force of 5, and a very high forward threshold, so the
        // test's velocities are not altered.
        foreach (var (f, v) in new (string, float)[] { ("allTheTimeDownForce", 0), ("jumpForce", 5), ("speedForwardThreshold", 1000) }) Set(sled, f, v);
        var wraps = new List<Vector3>();
        sled.OnPlayerWrapped.AddListener(wraps.Add);
        body.gameObject.SetActive(true);
        StandIn.Step(2);

        InputMaster.onJumpPressed.Invoke();
        StandIn.Step(2);
        // One jump press gives a velocity of about (0, 5, 5), and nothing has wrapped yet.
        Assert.True(Vector3.Distance(new Vector3(0, 5, 5), body.velocity) < 0.1f, body.velocity.ToString());
        Assert.Empty(wraps);
        // Adding 20 m/s towards −x from x 1.5 crosses the x 0 face within 0.2 s, giving one wrap
        // of (−100, 0, 0) with the player between x 90 and 100.
        body.velocity += Vector3.left * 20;
        StandIn.RunFor(0.2f);
        Assert.Equal(new[] { new Vector3(-100, 0, 0) }, wraps);
        Assert.InRange(player.transform.position.x, 90, 100);
    }

    // spaceship
    [Fact]
    public void SpaceshipFliesUpBoostsOnJumpRollsAndConfinesTheCursor()
    {
        World.Fresh();
        var ship = Inactive<SpaceshipController>("ship", out var go);
        var body = go.AddComponent<Rigidbody>();
        body.useGravity = false;
        var roll = At("roll", Vector3.zero, go.transform);
        // Body, roll transform and speeds are set by name, and movement, boost and roll are all
        // enabled before activation.
        foreach (var (f, v) in new (string, object)[] { ("r", body), ("rollTransform", roll), ("forwardSpeed", 10f), ("boostSpeed", 10f), ("rollMultiplier", 1f) }) Set(ship, f, v);
        ship.SetAllowMovement(true);
        ship.SetAllowBoost(true);
        ship.SetAllowRoll(true);
        go.SetActive(true);
        var cam = new GameObject("cam").AddComponent<SpaceshipCamFollower>();
        cam.spaceship = go.transform;
        Set(cam, "followDistance", 5f);

        // At forwardSpeed 10 the ship climbs about 10 m in the first second; the cursor is
        // confined and hidden, and the camera follows 5 m below.
        StandIn.RunFor(1);
        float y = go.transform.position.y;
        Assert.InRange(y, 9, 11);
        Assert.Equal((CursorLockMode.Confined, false), (Cursor.lockState, Cursor.visible));
        Assert.Equal(y - 5, cam.transform.position.y, 1);
        // Holding jump with the boost of 10 adds 16–19 m in the next second, and horizontal input
        // turns the roll transform to between 300 and 355 degrees about y.
        World.Input("jump", true);
        World.Input("horizontal", 1f);
        StandIn.RunFor(1);
        Assert.InRange(go.transform.position.y - y, 16, 19);
        Assert.InRange(roll.localEulerAngles.y, 300, 355);
    }

    // filling machine
    [Fact]
    public void FillingMachineReportsMovingAndItsFollowerKeepsItsOffsetOverLoops()
    {
        var player = Player(new Vector3(50, 1, 50));
        var machine = Inactive<FillingMachineController>("machine", out var go);
        (machine.anim, machine.boomReferenceTransform) = (go.AddComponent<Animator>(), At("boom", Vector3.zero, go.transform));
        go.transform.position = new Vector3(0, 0, 80);
        go.SetActive(true);
        var follower = Inactive<FillingMachineFollower>("follower", out var f);
        (f.transform.position, follower.controller) = (new Vector3(0, 5, 90), machine);
        f.SetActive(true);
        var log = new List<string>();
        machine.onMovingStart.AddListener(() => log.Add("start"));
        machine.onMovingStop.AddListener(() => log.Add("stop"));
        StandIn.Step(2);

        // Twenty steps of 0.2 m towards −z (4 m in all) report moving start only; 30 still steps
        // then report stop, and the follower has kept its offset, moving from z 90 to 86.
        for (int i = 0; i < 20; i++) { go.transform.position += Vector3.back * 0.2f; StandIn.Step(); }
        Assert.Equal(new[] { "start" }, log);
        Assert.True(machine.moving && machine.anim.GetFloat("WheelSpeed") > 0);
        StandIn.Step(30);
        Assert.Equal(new[] { "start", "stop" }, log);
        Assert.True(Vector3.Distance(new Vector3(0, 5, 86), f.transform.position) < 1e-3f);
        // An animation loop end moves the follower back by the loop size, from 86 to −14.
        machine.ReportAnimLoopEnd();
        StandIn.Step(2);
        Assert.Equal(-14, f.transform.position.z, 3);
        // Crossing the −z face shifts it forward by 100, from −14 back to 86.
        Cross(player, new Vector3(50, 1, -0.5f));
        StandIn.Step(2);
        Assert.Equal(86, f.transform.position.z, 3);
    }

    // reactor
    static GameObject Lit(string name)
    {
        // Gives the object a renderer with a new HDRP Lit material, as the gems and diodes expect.
        var go = new GameObject(name);
        go.AddComponent<MeshRenderer>().sharedMaterial = new Material(Shader.Find("HDRP/Lit"));
        return go;
    }

    /// <summary>
    /// One hairpin, five gems and six diodes; the gap table maps each collected count 0–5 to a door
    /// gap of the same size. The player is finally moved onto the scripted entry trigger at x 56.
    /// </summary>
    static ReactorController Reactor(PlayerController player)
    {
        var pins = Inactive<HairPinManager>("hairpin", out var go);
        pins.hairpinObjects.Add(new GameObject("pin"));
        for (int i = 0; i < 5; i++) pins.gems.Add(Lit("gem" + i));
        go.SetActive(true);
        var reactor = Inactive<ReactorController>("reactor", out go);
        go.AddComponent<AnimEvent>();
        reactor.hairPinManager = pins;
        reactor.scriptedMovement = Scripted(new Vector3(56, 1, 50), new Vector3(60, 1, 50), Vector3.right);
        reactor.diodes = Enumerable.Range(0, 6).Select(i => Lit("diode").AddComponent<DiodeController>()).ToArray();
        (reactor.doorAnimator, reactor.doorOpenEmitter, reactor.leftDoor, reactor.rightDoor) = (go.AddComponent<Animator>(), Emitter("event:/door"), new GameObject("l"), new GameObject("r"));
        reactor.gemCollectedToDoorOpening = Enumerable.Range(0, 6).Select(i => new ReactorController.CollectedToDoorGapSize { amountCollected = i, doorGapSize = i }).ToArray();
        go.SetActive(true);
        StandIn.Step();
        Move(player, new Vector3(56, 1, 50));
        return reactor;
    }

    [Fact]
    public void ReactorFlashesEachGemOpensTheDoorByTheGemsAndFinishes()
    {
        var player = Player(new Vector3(50, 1, 50));
        GameState.ReportHairpinObtained();
        GameState.ReportGemPickedUp("gemL1");
        GameState.ReportGemPickedUp("gemL3");
        var reactor = Reactor(player);
        int finished = 0, dropped = 0;
        reactor.OnGemExchangeFinished.AddListener(() => finished++);
        reactor.OnDropChandelier.AddListener(() => dropped++);

        // With two gems collected, gems 0 and 1 flash and gem 2 does not, and the exchange has not
        // finished after 6 s.
        StandIn.RunFor(6);
        Assert.True(Game.Logged("flash hairpin gem 0") && Game.Logged("flash hairpin gem 1"));
        Assert.False(Game.Logged("flash hairpin gem 2"));
        Assert.Equal(0, finished);
        StandIn.RunFor(5);
        // By 11 s the exchange has finished once and each door has opened by the gap for 2 gems,
        // to x +2 and −2, while the chandelier waits for the animation event.
        Assert.Equal((1, 0), (finished, dropped));
        Assert.Equal((2f, -2f), (reactor.leftDoor.transform.localPosition.x, reactor.rightDoor.transform.localPosition.x));
        reactor.GetComponent<AnimEvent>().InvokeEvent();
        Assert.Equal(1, dropped);
    }

    [Fact]
    public void WithoutTheHairpinTheReactorFinishesAtThePivotAndDropsTheChandelier()
    {
        var reactor = Reactor(Player(new Vector3(50, 1, 50)));
        int finished = 0, dropped = 0;
        reactor.OnGemExchangeFinished.AddListener(() => finished++);
        reactor.OnDropChandelier.AddListener(() => dropped++);
        // Without the hairpin, the reactor finishes within 2.5 s and drops the chandelier at once,
        // with the doors left shut.
        StandIn.RunFor(2.5f);
        Assert.Equal((1, 1), (finished, dropped));
        Assert.Equal(0, reactor.leftDoor.transform.localPosition.x);
    }

    // trophy dog
    static (TrophyDog dog, AchievementRing ring, RingBase stand, Data data) Dog(Vector3 at)
    {
        World.Fresh();
        World.Player(new Vector3(0, 1, 0));
        var dog = Inactive<TrophyDog>("dog", out var go);
        go.transform.position = at;
        var agent = new GameObject("agent").AddComponent<NavMeshAgent>();
        agent.transform.SetParent(go.transform, false);
        agent.speed = 10;
        var body = go.AddComponent<Rigidbody>();
        body.useGravity = false;
        // The trophy carries a ConfigurableJoint and holds the ring as a child, which the
        // loaded-game test expects to be undone.
        var trophy = new GameObject("trophy", typeof(ConfigurableJoint));
        trophy.transform.SetParent(go.transform, false);
        var ringGo = new GameObject("ring");
        ringGo.transform.SetParent(trophy.transform, false);
        var ring = ringGo.AddComponent<AchievementRing>();
        ring.attachment = new GameObject("attachment", typeof(MeshRenderer)).AddComponent<ObiParticleAttachment>();
        var stand = Inactive<RingBase>("stand", out var s);
        (stand.dogPos, stand.trophyPos) = (At("dogPos", new Vector3(30, 10, 0)), At("trophyPos", new Vector3(30, 12, 0)));
        Set(stand, "vfxPrefab", new GameObject("confetti"));
        Set(stand, "ringPlacedEmitter", Emitter("event:/placed"));
        s.SetActive(true);
        (ring.targetTrophyBase, ring.thisRingAchievement) = (stand, ScriptableObject.CreateInstance<Data>());
        ring.thisRingAchievement.codename = "dog";
        // Agent, body, animator, trophy list, a constant speed multiplier of 1 and the emitters
        // are set by field name.
        foreach (var (f, v) in new (string, object)[] { ("agent", agent), ("r", body), ("anim", go.AddComponent<Animator>()), ("trophyObjects", new List<GameObject> { trophy }),
                     ("agentDistanceToSpeedMultiplier", AnimationCurve.Constant(0, 1000, 1)), ("barkingEmitter", Emitter("event:/bark")), ("blabberEmitter", Emitter("event:/blabber")) })
            Set(dog, f, v);
        go.SetActive(true);
        StandIn.Step();
        return (dog, ring, stand, ring.thisRingAchievement);
    }

    [Fact]
    public void TrophyDogCarriesTheRingToItsStandWhenItsAchievementIsCollected()
    {
        var (dog, ring, stand, data) = Dog(Vector3.up * 10);
        int placed = 0;
        Get<UnityEvent>(stand, "onRingPlaced").AddListener(() => placed++);
        var other = ScriptableObject.CreateInstance<Data>();
        other.codename = "other";
        // Collecting an unrelated achievement leaves the dog following, and with gravity off it
        // stays at height 10.
        AchievementSystem.NotifyAchievementCollected(other);
        StandIn.RunFor(1);
        Assert.Equal(TrophyDog.TrophyDogBehaviour.follow, Get<TrophyDog.TrophyDogBehaviour>(dog, "behaviour"));
        Assert.Equal(10, dog.transform.position.y, 3);

        // Its own achievement switches the dog to bringAndDrop at once.
        AchievementSystem.NotifyAchievementCollected(data);
        Assert.Equal(TrophyDog.TrophyDogBehaviour.bringAndDrop, Get<TrophyDog.TrophyDogBehaviour>(dog, "behaviour"));
        StandIn.RunFor(6);
        // Within 6 s the ring is placed once at trophyPos with its attachment deactivated, and the
        // dog goes back to followAbove with the player as its target.
        Assert.Equal(1, placed);
        Assert.Equal(stand.trophyPos.position, ring.transform.position);
        Assert.False(ring.attachment.gameObject.activeSelf);
        Assert.Equal(TrophyDog.TrophyDogBehaviour.followAbove, Get<TrophyDog.TrophyDogBehaviour>(dog, "behaviour"));
        Assert.Equal(GameMaster.currentController.transform, Get<Transform>(dog, "target"));
    }

    [Fact]
    public void ACollectedRingIsPutOnItsStandWhenTheGameIsLoaded()
    {
        var (dog, ring, stand, data) = Dog(Vector3.up * 10);
        AchievementSystem.CollectedAchievements.Add(data);
        var trophy = ring.transform.parent.gameObject;
        // Raising OnGameLoaded with the achievement already collected places the ring without the
        // dog: it is unparented at trophyPos, the trophy is deactivated with its joint removed,
        // and the attachment's renderer is turned off.
        World.Raise(typeof(GameSave), "OnGameLoaded");
        StandIn.Step();
        Assert.Equal(stand.trophyPos.position, ring.transform.position);
        Assert.Null(ring.transform.parent);
        Assert.False(trophy.activeSelf);
        Assert.Null(trophy.GetComponent<ConfigurableJoint>());
        Assert.False(ring.attachment.GetComponent<MeshRenderer>().enabled);
    }

    // vending machine and its shop
    static (AutomatMaster automat, PlayerController player) Automat(Vector3 tip)
    {
        var player = Player(new Vector3(50, 1, 50));
        var automat = Inactive<AutomatMaster>("automat", out var go);
        // The scripted pivot at z 55 faces +z from the entry at z 50, and the automat's leave
        // trigger reuses the movement's leave trigger.
        automat.scriptedMovement = Scripted(new Vector3(56, 1, 50), new Vector3(56, 1, 55), Vector3.forward);
        (automat.leaveTrigger, automat.headsetTipPivot) = (automat.scriptedMovement.leaveTrigger, At("tip", tip));
        go.SetActive(true);
        StandIn.Step();
        return (automat, player);
    }

    [Fact]
    public void VendingMachineTakesInAPlayerFacingItsTipGrantsTheHairpinAndLetsHerLeave()
    {
        // The tip starts at z 40, behind the pivot, which faces +z.
        var (automat, player) = Automat(new Vector3(56, 1, 40));
        var log = new List<string>();
        automat.onPlayerEntered.AddListener(() => log.Add("entered"));
        automat.onPlayerEnterFinished.AddListener(() => log.Add("finished"));
        automat.onPlayerLeft.AddListener(() => log.Add("left"));
        Move(player, new Vector3(56, 1, 50));
        StandIn.RunFor(0.5f);
        // With the tip behind, standing in the entry does nothing and scripted movement stays
        // disabled.
        Assert.Empty(log);
        Assert.False(automat.scriptedMovement.enabled);

        // Moving the tip to z 70, ahead of the player, lets the entry go ahead.
        automat.headsetTipPivot.position = new Vector3(56, 1, 70);
        StandIn.RunFor(1);
        Assert.Equal(new[] { "entered" }, log);
        // Entry grants the hairpin and marks the player as in the automat; the finish event
        // follows about 1.5 s later.
        Assert.True(GameState.HasHairpin && player.GetComponent<PlayerStates>().playerInMat);
        StandIn.RunFor(1.5f);
        Assert.Equal(new[] { "entered", "finished" }, log);
        automat.LeaveAutomat();
        StandIn.Step();
        Assert.Equal(new[] { "entered", "finished", "left" }, log);
        // Leaving reports onPlayerLeft and hands control back to the player.
        Assert.True(Game.Logged("Leave mat") && GameMaster.playerIsControllable);
    }

    [Fact]
    public void VendingShopSellsLivesForCoinsWhileTheyLastAndItsExitLeaves()
    {
        var (automat, player) = Automat(new Vector3(56, 1, 70));
        var cam = new GameObject("camera") { tag = "MainCamera" }.AddComponent<Camera>();
        var shop = Inactive<AutomatUnderConstruction>("shop", out var go);
        AutomatUnderConstruction.AutomatItem Item(AutomatUnderConstruction.AutomatItemType type, int cost, Vector3 at)
        {
            var img = new GameObject(type.ToString()).AddComponent<Image>();
            img.transform.position = at;
            return new AutomatUnderConstruction.AutomatItem { type = type, cost = cost, image = img };
        }
        // With the camera at the origin looking along +z, the life item at (0, 0, 10) starts in
        // view's centre, the hairpin lies 3 m to the left and exit far to the right.
        shop.items = new List<AutomatUnderConstruction.AutomatItem> { Item(AutomatUnderConstruction.AutomatItemType.hairpin, 3, new Vector3(-3, 0, 10)),
            Item(AutomatUnderConstruction.AutomatItemType.life, 5, new Vector3(0, 0, 10)), Item(AutomatUnderConstruction.AutomatItemType.exit, 0, new Vector3(40, 0, 10)) };
        (shop.master, shop.frameRectangle, shop.coinCountText) = (automat, new GameObject("frame"), go.AddComponent<TextMeshProUGUI>());
        shop.movementObject = new GameObject("row").AddComponent<RectTransform>();
        go.SetActive(true);
        // Seeds 7 coins through reflection.
        World.Set(typeof(CoinManager), "coinsCollected", 7);
        int lives = LivesManager.CurrentLives;
        Move(player, new Vector3(56, 1, 50));
        World.Input("submit", true); // held as the shop opens: nothing is selected on its first frame
        StandIn.RunFor(2.5f);
        World.Input("submit", false);
        Assert.Empty(StandIn.Exceptions);

        void Fire() { World.Input("fire", true); StandIn.Step(); World.Input("fire", false); StandIn.Step(); }
        // The first fire buys a life for 5, leaving 2; the second cannot pay 5, so coins and lives
        // stay put.
        Fire();
        Fire();
        Assert.Equal((2, lives + 1), (CoinManager.CoinsCollected, LivesManager.CurrentLives));
        Assert.Equal("2", shop.coinCountText.text);
        // The hairpin costs 3 and only 2 coins are left, so its image shows grey.
        Assert.Equal(Color.grey, shop.items[0].image.color);
        // Centring the camera on the hairpin and firing spends nothing, since 2 coins are fewer
        // than its cost of 3.
        cam.transform.position = new Vector3(-3, 0, 0);
        StandIn.Step();
        Fire();
        Assert.Equal(2, CoinManager.CoinsCollected);
        // Centring on the exit item and firing leaves the automat.
        cam.transform.position = new Vector3(40, 0, 0);
        StandIn.Step();
        Fire();
        Assert.True(Game.Logged("Leave mat") && GameMaster.playerIsControllable);
    }

    // ability card shop
    [Fact]
    public void AbilityCardShopBuysTheCardTurnedToTheMiddle()
    {
        World.Fresh();
        (GameMaster.OnPause, GameMaster.OnUnpause) = (new UnityEvent(), new UnityEvent());
        var holder = ScriptableObject.CreateInstance<AbilitiesHolder>();
        var ids = Enumerable.Range(0, 5).Select(i => "a" + i).ToList();
        // Five heroine abilities a0–a4; a4 is also listed as a level ability.
        holder.heroineAbilities = ids.Select(id => new Ability { id = id }).ToList();
        holder.levelAbilities = new List<AbilityLevel> { new AbilityLevel { id = "a4" } };
        var ui = Inactive<AutomatUi>("ui", out var go);
        (ui.master, ui.canvas, ui.holder, ui.abilityIds) = (Inactive<AutomatMaster>("automat", out _), go.AddComponent<Canvas>(), holder, ids);
        (ui.coinsPlayerText, ui.coinsPrizeText, ui.exitSprite) = (go.AddComponent<Text>(), go.AddComponent<Text>(), new GameObject("exit").AddComponent<SpriteRenderer>());
        AutomatAnim Anim() { var a = new GameObject("anim").AddComponent<AutomatAnim>(); a.spriteRenderer = a.gameObject.AddComponent<SpriteRenderer>(); return a; }
        (ui.animYesNo, ui.animGood) = (Anim(), Anim());
        // Seven card slots along x 0–6.
        ui.cardPositions = Enumerable.Range(0, 7).Select(i => { var r = new GameObject("pos" + i).AddComponent<SpriteRenderer>(); r.transform.position = Vector3.right * i; return r; }).ToList();
        var card = new GameObject("card").AddComponent<AutomatCard>();
        (card.matUi, card.holderReference, card.abilityId) = (ui, holder, new List<string> { "" });
        (card.backgroundSpriteRend, card.symbolSpriteRend) = (new GameObject("bg").AddComponent<SpriteRenderer>(), new GameObject("sym").AddComponent<SpriteRenderer>());
        ui.cards.Add(card);
        go.SetActive(true);
        ui.ShowUI();
        StandIn.RunFor(0.5f);
        // ShowUI grows the single template card into five cards, one per id, and only the last is
        // flagged as a level ability.
        Assert.Equal(5, ui.cards.Count);
        Assert.Equal(new[] { false, false, false, false, true }, ui.cards.Select(c => c.isLevelAbility));

        void Press(KeyCode key) { Input.SetKey(key, true); StandIn.Step(); Input.SetKey(key, false); StandIn.Step(); }
        // One D press selects a2, which then moves to x 3, the middle of the seven slots.
        Press(KeyCode.D);
        Assert.Equal("a2", ui.selected.abilityId[0]);
        StandIn.RunFor(0.5f);
        Assert.Equal(new Vector3(3, 0, 0), ui.selected.transform.position);
        // Two Return presses confirm the purchase: a2 becomes the only active ability and
        // confirmation ends.
        Press(KeyCode.Return);
        Press(KeyCode.Return);
        Assert.False(ui.confirmationInProgress);
        Assert.Equal(new[] { "a2" }, holder.GetPlayerActive().Select(a => a.id));
        Assert.True(Game.Logged("Set bought called a2 True"));
    }

    // cube
    [Fact]
    public void CubeFliesFreeToADestinationAndReturnsToThePlayer()
    {
        var player = Player(new Vector3(50, 1, 50));
        var master = Inactive<CubeMaster>("cube master", out var go);
        go.transform.SetParent(player.transform, false);
        (master.cube, master.constraint, master.cubeAnim) = (new GameObject("cube"), go.AddComponent<ParentConstraint>(), Inactive<CubeScriptAnimation>("anim", out _));
        (master.cubeOut, master.cubeBack, master.constraint.weight) = (Emitter("event:/out"), Emitter("event:/back"), 0.5f);
        master.constraint.AddSource(new ConstraintSource { sourceTransform = player.cam, weight = 1 });
        master.constraint.AddSource(new ConstraintSource());
        go.SetActive(true);
        var dest = At("dest", new Vector3(60, 2, 50)).gameObject.AddComponent<HeadDestination>();
        int changes = 0, back = 0;
        CubeMaster.onCubeModeChanged.AddListener(() => changes++);
        master.OnCubeReturnEnded.AddListener(() => back++);
        StandIn.Step();

        master.FreeCube(dest);
        StandIn.RunFor(0.7f);
        // Freeing the cube sets free mode with one mode change, full constraint weight and the
        // weight moved to the second source, and starts the out sound.
        Assert.Equal((HeadMode.free, 1, 1f), (master.cubeMode, changes, master.constraint.weight));
        Assert.Equal((0f, 1f), (master.constraint.GetSource(0).weight, master.constraint.GetSource(1).weight));
        Assert.True(master.cubeOut.IsPlaying());
        // Crossing the +x face moves the destination with the player, from x 60 to x −40.
        Cross(player, new Vector3(100.5f, 1, 50));
        Assert.Equal(-40, dest.transform.position.x, 3);

        master.ReturnCube();
        StandIn.RunFor(0.7f);
        // Returning gives atPlayer mode, a second mode change, one return-ended event, weight 0.5,
        // weight back on the camera source and the destination at x 60.
        Assert.Equal((HeadMode.atPlayer, 2, 1, 0.5f), (master.cubeMode, changes, back, master.constraint.weight));
        Assert.Equal((1f, 0f), (master.constraint.GetSource(0).weight, master.constraint.GetSource(1).weight));
        Assert.Equal(60, dest.transform.position.x, 3);
    }

    [Fact]
    public void ACubePartFliesIntoTheCubeAndHidesItsPieces()
    {
        World.Fresh();
        CubeMaster.currentCubeMaster = Inactive<CubeMaster>("cube master", out _);
        CubeMaster.currentCubeMaster.cube = At("cube", new Vector3(0, 1, 0)).gameObject;
        var part = At("part", new Vector3(3, 1, 0)).gameObject.AddComponent<CubePartPickup>();
        var piece = At("piece", Vector3.zero, part.transform).gameObject;
        int reached = 0;
        part.onReachedPlayer.AddListener(() => reached++);
        // The part starts 3 m from the cube; within 1.5 s it has reached it once, sits under the
        // cube within 0.1 m of it, and its child pieces are hidden.
        part.MoveToPlayer();
        StandIn.RunFor(1.5f);
        Assert.Equal(1, reached);
        Assert.Equal(CubeMaster.currentCubeMaster.cube.transform, part.transform.parent);
        Assert.InRange(part.transform.localPosition.magnitude, 0, 0.1f);
        Assert.False(piece.activeSelf);
    }

    // flapper
    [Fact]
    public void FlapperDropsOnceOnEntryAndRaisesOnlyWhenDropped()
    {
        var player = Player(new Vector3(50, 1, 50));
        var flap = Inactive<Flapper>("flapper", out var go);
        var anim = go.AddComponent<Animator>();
        var (drop, raise) = (Emitter("event:/drop"), Emitter("event:/raise"));
        // The head trigger is placed at 500 on every axis, far from the player, so only the player
        // trigger matters.
        foreach (var (f, v) in new (string, object)[] { ("headTrigger", World.Box<HeadTrigger>("head", Vector3.one * 500, Vector3.one, true)), ("playerTrigger", Trigger(new Vector3(56, 1, 50))),
                     ("anim", anim), ("dropEmitter", drop), ("raiseEmitter", raise) })
            Set(flap, f, v);
        int drops = 0, raises = 0;
        flap.onDroppedStart.AddListener(() => drops++);
        flap.onRaiseStart.AddListener(() => raises++);
        go.SetActive(true);
        // A raise before any drop fires no raise event, as the later counts show.
        flap.Raise();
        StandIn.Step();

        // One entry is moving onto the player trigger at x 56, holding for three steps, then
        // stepping back out for three steps.
        void Enter() { Move(player, new Vector3(56, 1, 50)); StandIn.Step(3); Move(player, new Vector3(50, 1, 50)); StandIn.Step(3); }
        Enter();
        Enter();
        // Two entries give a single drop: the Drop flag is set and the drop sound plays.
        Assert.Equal((1, 0), (drops, raises));
        Assert.True(anim.GetBool("Drop") && drop.IsPlaying());
        // Two raises after the drop give a single raise.
        flap.Raise();
        flap.Raise();
        Assert.Equal((1, 1), (drops, raises));
        Assert.True(anim.GetBool("Raise") && raise.IsPlaying());
        // Entering again drops a second time and stops the raise sound.
        Enter();
        Assert.Equal(2, drops);
        Assert.False(raise.IsPlaying());
    }

    // crystal
    [Fact]
    public void CrystalSlotsInAfterThePlayerTouchesItThenTurnsItsWindOn()
    {
        var player = Player(new Vector3(50, 1, 50));
        var crystal = Inactive<CrystalMoveToSlot>("crystal", out var go);
        go.transform.position = new Vector3(56, 1, 50);
        var box = go.AddComponent<BoxCollider>();
        box.isTrigger = true;
        var wind = new GameObject("wind");
        wind.SetActive(false);
        foreach (var (f, v) in new (string, object)[] { ("speed", 2f), ("duration", 5f), ("target", At("slot", new Vector3(56, 4, 50))), ("wind", wind) }) Set(crystal, f, v);
        go.SetActive(true);
        // Untouched, the crystal stays at y 1.
        StandIn.RunFor(0.5f);
        Assert.Equal(1, go.transform.position.y);

        Move(player, new Vector3(56, 1, 50));
        StandIn.RunFor(1);
        // After the player touches it, the crystal rises towards the slot 3 m above, reaching y
        // 2.5–3.2 after 1 s with the wind still off.
        Assert.InRange(go.transform.position.y, 2.5f, 3.2f);
        Assert.False(wind.activeSelf);
        StandIn.RunFor(1);
        // After 2 s it is 0.01–0.1 m from the slot, with its trigger disabled and the wind
        // switched on.
        Assert.InRange(Vector3.Distance(new Vector3(56, 4, 50), go.transform.position), 0.01f, 0.1f);
        Assert.False(box.enabled);
        Assert.True(wind.activeSelf);
    }
}
