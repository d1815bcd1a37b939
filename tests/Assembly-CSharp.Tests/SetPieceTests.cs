/*
 * Exercises single set-piece components in isolation: spline-driven carts and spawned objects, a
 * wrecking-ball trigger, rope length control, a nav agent guide, a chandelier, a use button wired
 * to a door and a rope detacher, a timed coin hunt, slide volumes and the vending shop. Each test
 * builds only the GameObjects it needs and assigns fields directly, or through Set where they are
 * not public. It then advances simulated time with StandIn.Step or RunFor and asserts positions,
 * event counts and state. Many objects are built inactive and activated only after wiring, because
 * Unity runs Awake and OnEnable on activation and those need the assigned fields in place.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using FMODUnity;
using Obi;
using Repeat.Splines;
using TMPro;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.Events;
using UnityEngine.Splines;
using UnityEngine.UI;
using Xunit;
using static Game;

public class SetPieceTests
{
    /// <summary>
    /// A straight spline with two knots, so a follower's progress shows up in a single coordinate.
    /// </summary>
    static SplineContainer Line(Vector3 from, Vector3 to)
    {
        var c = new GameObject("spline").AddComponent<SplineContainer>();
        c.Spline = new Spline(new[] { new BezierKnot(from), new BezierKnot(to) });
        return c;
    }

    [Fact]
    public void RailCartRidesToTheSplinesEndAndRelaysItsEventPoint()
    {
        Game.Fresh();
        var head = new GameObject("head");
        var follower = head.AddComponent<SplineFollower>();
        (follower.container, follower.durationInSecond, follower.autoStart) = (Line(Vector3.zero, new Vector3(0, 0, 10)), 1, true);
        // Adds an event point halfway along the spline, which the cart is expected to relay once.
        follower.splineEvents.Add(new SplineFollower.SplineEvent { point = 0.5f });
        var rig = new GameObject("cart");
        // The cart is wired while inactive and switched on afterwards, so its startup already sees
        // the follower and the hook objects.
        rig.SetActive(false);
        var cart = rig.AddComponent<RailCartBehaviour>();
        (cart.mainFollower, cart.headFollower) = (follower, head);
        (cart.rotatorObject, cart.hookObject, cart.hookGravityPivot) = (new GameObject("rotator"), new GameObject("hook"), new GameObject("pivot"));
        int reached = 0, finished = 0;
        cart.onSplineFollowerEventPointReached.AddListener(() => reached++);
        follower.onFinished.AddListener(() => finished++);
        rig.SetActive(true);

        // At 0.4 s of a 1 s ride the head is expected between z 2 and z 6 of 10, and the halfway
        // event has not fired yet.
        StandIn.RunFor(0.4f);
        Assert.InRange(head.transform.position.z, 2, 6);
        Assert.Equal((0, 0), (reached, finished));
        // After 1.4 s in total the ride has ended exactly at z 10, and the relayed event point and
        // onFinished have each fired once.
        StandIn.RunFor(1);
        Assert.Equal(10, head.transform.position.z, 3);
        Assert.Equal((1, 1), (reached, finished));
    }

    [Fact]
    public void SpawnedObjectFollowsTheSpawnersSplineAndIsDestroyedAtItsEnd()
    {
        Game.Fresh();
        var spawner = new GameObject("spawner").AddComponent<ObjectSpawner>();
        (spawner.prefabToSpawn, spawner.splineToFollow) = (new GameObject("coin"), Line(Vector3.zero, Vector3.up * 4));
        (spawner.splineMovementTime, spawner.splineDestroyOnEnd) = (1, true);
        // SpawnOne returns the new instance, which follows splineToFollow over splineMovementTime
        // seconds.
        var coin = spawner.SpawnOne();

        StandIn.RunFor(0.5f);
        // Halfway through a 1 s move along a 4 m vertical line, y is expected between 1 and 3.
        Assert.InRange(coin.transform.position.y, 1, 3);
        Assert.True(spawner.DoSpawnedObjectStillExist());
        StandIn.RunFor(1);
        // With splineDestroyOnEnd set, the coin is removed after it reaches the end, and
        // DoSpawnedObjectStillExist reports false.
        Assert.False(spawner.DoSpawnedObjectStillExist());
    }

    [Fact]
    public void WreckingBallHitsCountBySideUntilTheThreshold()
    {
        Game.Fresh();
        // A 2 m trigger box centred on the origin; a ball with the default 0.5 radius at x = ±1.2
        // overlaps only the left or the right edge.
        var wall = new GameObject("wall").AddComponent<BoxCollider>();
        (wall.isTrigger, wall.size) = (true, Vector3.one * 2);
        var trigger = wall.gameObject.AddComponent<WreckingBallTrigger>();
        var ball = new GameObject("ball") { tag = "WreckingBall" };
        ball.AddComponent<SphereCollider>();
        // A kinematic body lets trigger callbacks fire when the ball is teleported, without
        // physics moving it.
        ball.AddComponent<Rigidbody>().isKinematic = true;
        int left = 0, right = 0, done = 0;
        trigger.onHitLeft.AddListener(() => left++);
        trigger.onHitRight.AddListener(() => right++);
        trigger.onThresholdReached.AddListener(() => done++);

        // Hits go left, right, left. Each one overlaps for three steps, then the ball is parked 50
        // m away so that the next placement counts as a new entry.
        foreach (var x in new[] { -1.2f, 1.2f, -1.2f })
        {
            ball.transform.position = new Vector3(x, 0, 0);
            StandIn.Step(3);
            ball.transform.position = Vector3.right * 50;
            StandIn.Step(3);
        }
        // Two left hits and one right hit; the third hit reaches the threshold, onThresholdReached
        // fires once and the trigger ends up disabled.
        Assert.Equal((2, 1, 1, 3), (left, right, done, trigger.hitAmounts));
        Assert.False(trigger.enabled);
    }

    [Fact]
    public void RopeLengthFollowsItsOffsetAndReleaseLetsGoAfterThreeSeconds()
    {
        Game.Fresh();
        var go = new GameObject("rope");
        var rope = go.AddComponent<ObiRope>();
        (rope.restLength, rope.stretchingScale) = (10, 0.5f);
        go.AddComponent<ObiRopeCursor>();
        var ropeLength = go.AddComponent<RopeLengthController>();
        (ropeLength.setLength, ropeLength.targetLengthOffset) = (true, 5);
        var attachment = go.AddComponent<ObiParticleAttachment>();
        ropeLength.attachmentsToRelease = new[] { attachment };
        // One step lets the rope components run their startup before the length is changed.
        StandIn.Step();

        // With rest length 10 and targetLengthOffset 5, ChangeRopeLength(1) is expected to give
        // restLength 15 after 1.2 s, that is 10 + 1 × 5.
        ropeLength.ChangeRopeLength(1);
        StandIn.RunFor(1.2f);
        Assert.Equal(15, rope.restLength, 3);
        // After release the attachment is still enabled at 2.5 s and disabled by 3.5 s, so it lets
        // go about three seconds later; stretchingScale has moved from 0.5 to 1 by then.
        ropeLength.ReleaseRope();
        StandIn.RunFor(2.5f);
        Assert.True(attachment.enabled);
        StandIn.RunFor(1);
        Assert.False(attachment.enabled);
        Assert.Equal(1, rope.stretchingScale, 2);
    }

    [Fact]
    public void NavAgentHeadsPastItsTargetAwayFromTheWaiterAtCurvedSpeed()
    {
        Game.Fresh();
        var go = new GameObject("guide");
        var agent = go.AddComponent<NavMeshAgent>();
        agent.speed = 4;
        var setter = go.AddComponent<NavAgentTargetSetter>();
        var target = new GameObject("target").transform;
        target.position = new Vector3(0, 0, 50);
        var waiter = new GameObject("player").transform;
        waiter.position = new Vector3(0, 5, -10);
        // These fields are set by name through reflection because the setter does not expose them
        // publicly.
        Set(setter, "agent", agent);
        Set(setter, "target", target);
        Set(setter, "waitForTransform", waiter);
        // A constant 0.5 multiplier over distances 0 to 100 halves the agent's speed from 4 to 2.
        Set(setter, "agentDistanceToSpeedMultiplier", AnimationCurve.Constant(0, 100, 0.5f));

        StandIn.Step();
        // The expected destination lies 10 m past the target, on the side away from the waiter at
        // z −10, so at z 60, with y kept at 0.
        Assert.Equal(new Vector3(0, 0, 60), agent.destination);
        Assert.Equal(2, agent.speed);
        StandIn.RunFor(1);
        // At speed 2 for 1 s the agent is expected to cover about 2 m from z 0.
        Assert.InRange(go.transform.position.z, 1.5f, 2.5f);
    }

    [Fact]
    public void ChandelierMovesDownToItsFirstPositionAndReportsIt()
    {
        Game.Fresh();
        var chandelier = new GameObject("chandelier").AddComponent<ReactorChandelier>();
        // One stored offset, 10 m down; with a linear 0–1 curve the move takes about a second.
        chandelier.positionOffsets.Add(Vector3.down * 10);
        (chandelier.movementCurve, chandelier.movementEmitter) = (AnimationCurve.Linear(0, 0, 1, 1), chandelier.gameObject.AddComponent<StudioEventEmitter>());
        int end = -1;
        chandelier.onMoveEnd.AddListener(p => end = p);
        StandIn.Step();

        chandelier.MoveDown();
        StandIn.RunFor(1);
        // onMoveEnd reports position index 1 after the first move down, and the chandelier ends at
        // y −10.
        Assert.Equal(1, end);
        Assert.Equal(-10, chandelier.transform.position.y, 1);
    }

    [Fact]
    public void PressingUseAtAButtonInRangeHandsThePressToItsDoorAndRopeDetacher()
    {
        // The player stands at z 50 and the button at z 51.5, 1.5 m in front of it.
        var player = GameplayTests.Player(new Vector3(50, 1, 50));
        InputMaster.onUsePressed = new UnityEvent();
        var button = World.Box<ButtonObject>("button", new Vector3(50, 1, 51.5f), Vector3.one * 0.3f);
        // The button's mask matches the button's own layer, so only objects on that layer can be
        // hit.
        button.gameObject.layer = LayerMask.NameToLayer("Button");
        button.raycastLayerMask = LayerMask.GetMask("Button");
        var door = Inactive<Door>("door", out var go);
        door.doorGeo = new GameObject("geo");
        go.SetActive(true);
        var detacher = new GameObject("detacher").AddComponent<RopeDetacher>();
        detacher.attachmentToDetach = detacher.gameObject.AddComponent<ObiParticleAttachment>();
        int pressed = 0, unpressed = 0, delayed = 0;
        button.OnButtonPressed.AddListener(() => pressed++);
        button.OnButtonUnpressed.AddListener(() => unpressed++);
        button.OnDelayedButtonPress.AddListener(() => delayed++);
        StandIn.Step();

        // One use: the input is held for a single step while onUsePressed fires, then released,
        // and 0.5 s runs so that the delayed press event can fire.
        void Use() { World.Input("use", true); InputMaster.onUsePressed.Invoke(); StandIn.Step(); World.Input("use", false); StandIn.RunFor(0.5f); }
        Use();
        Assert.Equal((1, 1, 1), (pressed, unpressed, delayed));
        // The first press fires the pressed, unpressed and delayed events once each, shrinks the
        // door geometry to zero scale and disables the rope attachment.
        Assert.Equal(Vector3.zero, door.doorGeo.transform.localScale);
        Assert.False(detacher.attachmentToDetach.enabled);
        Use();
        // A second press restores the door geometry to full scale.
        Assert.Equal(Vector3.one, door.doorGeo.transform.localScale);
        // Moved to z 45, 6.5 m from the button and out of range, so a third use leaves the press
        // count at 2.
        GameplayTests.Move(player, new Vector3(50, 1, 45));
        Use();
        Assert.Equal(2, pressed);
    }

    [Fact]
    public void CoinHuntFailsOnTimeoutAndSucceedsWhenAllCoinsArePicked()
    {
        var player = GameplayTests.Player(new Vector3(40, 1, 50));
        GameplayTests.Head(player);
        Game.ClearEvents(typeof(ChallengeSystem));
        var prefabs = new GameObject("prefabs");
        // The coin template sits under an inactive parent, so the template itself never runs or
        // gets picked up; only spawned copies are live.
        prefabs.SetActive(false);
        var coin = new GameObject("coin").AddComponent<Coin>();
        (coin.transform.parent, coin.type, coin.isPickupAble, coin.trailRenderer) = (prefabs.transform, Coin.CoinType.challengeCoin, true, coin.gameObject.AddComponent<TrailRenderer>());
        // Builds a spawner for the coin template at the given x, 1.5 m up on the z 50 line that
        // the player walks along.
        ObjectSpawner Spawner(float x)
        {
            var spawner = new GameObject("spawner").AddComponent<ObjectSpawner>();
            (spawner.transform.position, spawner.prefabToSpawn) = (new Vector3(x, 1.5f, 50), coin.gameObject);
            return spawner;
        }
        var hunt = Inactive<ChallengeCoinHunt>("hunt", out var go);
        (hunt.time, hunt.challengeInfo, hunt.startCoinSpawner) = (3, ScriptableObject.CreateInstance<ChallengeInfo>(), Spawner(52));
        hunt.coinSpawners = new List<ObjectSpawner> { Spawner(60), Spawner(66) };
        go.SetActive(true);
        var events = new List<string>();
        ChallengeSystem.OnChallengeStarted += i => events.Add("started");
        ChallengeSystem.OnChallengeFailed += i => events.Add("failed");
        // d.time < 3 records whether the hunt finished inside its 3 s limit.
        ChallengeSystem.OnChallengeFinished += (i, d) => events.Add($"finished {d.finished} {d.count} {d.time < 3}");
        StandIn.Step();

        // The player starts the hunt at the start spawner (x 52), waits 3.5 s at x 40, past the 3
        // s limit, and fails. Back at 52 the hunt restarts, and the coins at 60 and 66 are
        // collected 0.6 s apart, finishing with 2 coins in under 3 s.
        foreach (var x in new[] { 52, 40, 52, 60, 66 })
        {
            GameplayTests.Move(player, new Vector3(x, 1, 50));
            StandIn.RunFor(x == 40 ? 3.5f : 0.6f);
        }
        Assert.Equal(new[] { "started", "failed", "started", "finished True 2 True" }, events);
    }

    [Fact]
    public void SlideSegmentsLaidAlongTheSplineReportThePlayerToTheirMaster()
    {
        var player = GameplayTests.Player(new Vector3(40, 1, 50));
        Game.ClearEvents(typeof(SlideMaster));
        var master = Inactive<SlideMaster>("slide", out var go);
        master.splineContainer = Line(new Vector3(50, 1, 40), new Vector3(50, 1, 60));
        go.SetActive(true);
        var slave = new GameObject("volumes").AddComponent<SplineContainer>().gameObject.AddComponent<SlideSlave>();
        slave.isVolume = true;
        // Segment bounds are 6 × 4 × 5 m; on the 20 m spline from z 40 to z 60 this gives 20 / 5 =
        // 4 segments, the first centred at z 42.5.
        slave.gameObject.AddComponent<SplineMeshComponent>().segmentMesh = new Mesh { vertices = new[] { new Vector3(-3, -2, -2.5f), new Vector3(3, 2, 2.5f) } };
        // Regenerate lays the segments as children of the slave's first child, each carrying a
        // SlideVolume, the Slide tag and a trigger MeshCollider tied to the master.
        slave.Regenerate(master.splineContainer, master);
        var segments = slave.transform.GetChild(0);
        Assert.Equal(4, segments.childCount);
        Assert.InRange(Vector3.Distance(new Vector3(50, 1, 42.5f), segments.GetChild(0).position), 0, 0.01f);
        Assert.All(segments.Cast<Transform>(), s => Assert.Equal((master, "Slide", true), (s.GetComponent<SlideVolume>().thisSlideMaster, s.tag, s.GetComponent<MeshCollider>().isTrigger)));

        Object.Instantiate(slave.gameObject); // as the scene saved it: its volumes report to the master when loaded
        SlideMaster changed = null;
        SlideMaster.onSlideMasterChange += m => changed = m;
        StandIn.Step();
        // No slide change is reported while the player stands outside every volume.
        Assert.Null(changed);
        GameplayTests.Move(player, new Vector3(52.8f, 1, 50)); // in a volume, but off the tube's radius of 2
        StandIn.Step(3);
        Assert.False(SlideMaster.ContainsPlayer());
        GameplayTests.Move(player, new Vector3(50, 1, 50));
        StandIn.Step(3);
        Assert.True(SlideMaster.ContainsPlayer());
        // The change event and GetCurrentSlide both report this master.
        Assert.Equal((master, master), (changed, SlideMaster.GetCurrentSlide()));
    }

    [Fact]
    public void BuyingTheHairpinAtTheVendingMachineCostsCoins()
    {
        World.Fresh();
        new GameObject("state").AddComponent<GameState>();
        new GameObject("camera") { tag = "MainCamera" }.AddComponent<Camera>();
        var shop = Inactive<AutomatUnderConstruction>("shop", out var go);
        shop.master = Inactive<AutomatMaster>("automat", out _);
        AutomatUnderConstruction.AutomatItem Item(AutomatUnderConstruction.AutomatItemType type, int cost, float x)
        {
            var image = new GameObject(type.ToString()).AddComponent<Image>();
            image.transform.position = new Vector3(x, 0, 10);
            return new AutomatUnderConstruction.AutomatItem { image = image, type = type, cost = cost };
        }
        shop.items = new List<AutomatUnderConstruction.AutomatItem> { Item(AutomatUnderConstruction.AutomatItemType.hairpin, 3, 0), Item(AutomatUnderConstruction.AutomatItemType.life, 1, 8) };
        (shop.frameRectangle, shop.movementObject, shop.coinCountText) = (new GameObject("frame"), go.AddComponent<RectTransform>(), go.AddComponent<TextMeshProUGUI>());
        go.SetActive(true);
        // Seeds the coin count with 5 through reflection.
        World.Set(typeof(CoinManager), "coinsCollected", 5);
        StandIn.Step();
        // Invokes the automat's enter-finished event directly, in place of the player walking in.
        shop.master.onPlayerEnterFinished.Invoke();
        StandIn.Step();

        void Fire() { World.Input("fire", true); StandIn.Step(); World.Input("fire", false); StandIn.Step(); }
        // The first fire buys the hairpin, the selected item, for 3 coins, leaving 5 − 3 = 2.
        Fire();
        Assert.True(GameState.HasHairpin);
        Assert.Equal(2, CoinManager.CoinsCollected);
        // A second fire spends nothing: the count text still reads 2 and the hairpin image is
        // greyed.
        Fire();
        Assert.Equal("2", shop.coinCountText.text);
        Assert.Equal(Color.grey, shop.items[0].image.color);
    }
}
