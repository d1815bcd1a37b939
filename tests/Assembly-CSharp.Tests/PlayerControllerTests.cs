/*
 * Checks the player controller's walking, jumping, pushes, loop wrapping, slopes, pausing and
 * checkpoints. Player resets Game, zeroes World's inputs, makes the player controllable, sets
 * normal gravity, lays a large ground and creates the player through World.Player. Two cases use
 * World.Booted with their own scenery instead. Each case then sets World.Input, runs StandIn for a
 * while, and checks flags, positions and velocities.
 */
using System.Reflection;
using UnityEngine;
using Xunit;

/// <summary>The player controller's rules on the stand-in's frames: walking, landing, jumping,
/// external pushes, wrapping across the loop cube, pausing and checkpoints.</summary>
public class PlayerControllerTests
{
    static PlayerController Player(Vector3 at)
    {
        Game.Fresh();
        // The inputs are zeroed before the player exists, so values left by an earlier case don't
        // move it.
        World.Input("horizontal", 0f); World.Input("vertical", 0f); World.Input("jump", false);
        GameMaster.playerIsControllable = true;
        Physics.gravity = new Vector3(0, -9.81f, 0);
        var ground = new GameObject("ground").AddComponent<BoxCollider>();
        ground.size = new Vector3(100, 1, 100);
        // Centred at y -0.5 with height 1, the ground's top is at y 0, and it spans x and z from 0
        // to 100, so a spawn at (50, y, 50) is over its middle.
        ground.transform.position = new Vector3(50, -0.5f, 50);
        return World.Player(at);
    }

    [Fact]
    public void FallsLandsAndWalksForwardOnInput()
    {
        var player = Player(new Vector3(50, 3, 50));
        var landed = 0;
        StandIn.Step();
        player.states.OnGrounded.AddListener(() => landed++);
        StandIn.RunFor(1.5f);
        // A fall from y 3 counts as exactly one landing, and the player then rests about 1 above
        // the ground.
        Assert.Equal(1, landed);
        Assert.True(player.flags.HasFlag(PlayerController.Flags.Grounded));
        Assert.InRange(player.transform.position.y, 0.9f, 1.1f);
        World.Input("vertical", 1f);
        StandIn.RunFor(1f);
        // One second of forward input from z 50 carries the player past z 55, at between 90% and
        // 100% of ForwardSpeed.
        Assert.True(player.transform.position.z > 55f);
        Assert.InRange(player.GetRigidbody().velocity.z, player.movementSettings.ForwardSpeed * 0.9f, player.movementSettings.ForwardSpeed);
        Assert.True(player.AtMaxMomentum);
        Assert.Empty(StandIn.Exceptions);
    }

    [Fact]
    public void JumpLeavesTheGroundAndComesBack()
    {
        var player = Player(new Vector3(50, 1, 50));
        StandIn.RunFor(0.5f);
        var jumped = 0;
        player.states.OnJumpUp.AddListener(() => jumped++);
        World.Input("jump", true);
        // Jump is held for three steps, and OnJumpUp is still raised only once.
        StandIn.Step(3);
        World.Input("jump", false);
        Assert.Equal(1, jumped);
        Assert.True(player.flags.HasFlag(PlayerController.Flags.Jumping));
        StandIn.RunFor(0.3f);
        Assert.True(player.transform.position.y > 2f);
        StandIn.RunFor(2.5f);
        Assert.True(player.flags.HasFlag(PlayerController.Flags.Grounded));
        Assert.False(player.flags.HasFlag(PlayerController.Flags.Jumping));
    }

    [Fact]
    public void ExternalVelocityPushesThenFadesOut()
    {
        var player = Player(new Vector3(50, 20, 50));
        // Gravity is switched off after the player is created, so only the push moves it while it
        // is high above the ground.
        Physics.gravity = Vector3.zero;
        StandIn.Step();
        var push = new PlayerController.ExternalVelocity(PlayerController.ExternalVelocityType.fog) { velocity = new Vector3(10, 0, 0), fadeoutTime = 1 };
        player.ReportExternalVelocities(true, push);
        StandIn.RunFor(0.5f);
        Assert.True(push.isValid);
        Assert.True(player.GetRigidbody().velocity.x > 4f);
        // By 2.1 s in, the 1 s push has faded out and is no longer valid. The x velocity then
        // holds steady, so nothing further is applied.
        StandIn.RunFor(1.6f);
        Assert.False(push.isValid);
        float x = player.GetRigidbody().velocity.x;
        StandIn.RunFor(0.5f);
        Assert.Equal(x, player.GetRigidbody().velocity.x, 3);
    }

    [Fact]
    public void CrossingTheLoopCubeWrapsAndRaisesOnPlayerEdgeCross()
    {
        // The player starts at x 99, beside the 100-wide loop cube's edge. Moving right crosses
        // that edge, reports an offset of (100, 0, 0) and puts the player back between x 0 and 5.
        var player = World.Booted(new Vector3(99, 1, 50), () =>
        {
            World.Box<BoxCollider>("ground", new Vector3(50, -0.5f, 50), new Vector3(100, 1, 100));
            new GameObject("cube").AddComponent<LoopCube>().loopSize = new Vector3(100, 100, 100);
        });
        Vector3 crossed = Vector3.zero;
        player.OnPlayerEdgeCross.AddListener(d => crossed = d);
        World.Input("horizontal", 1f);
        StandIn.RunFor(0.5f);
        Assert.Equal(new Vector3(100, 0, 0), crossed);
        Assert.InRange(player.transform.position.x, 0f, 5f);
    }

    [Fact]
    public void StandsOnASteepRampAndSlidesOnOneSteeperThanItsLimit()
    {
        void Ramp(float x, float angle) => World.Box<BoxCollider>("ramp", new Vector3(x, 0, 50), new Vector3(20, 1, 20)).transform.rotation = Quaternion.Euler(0, 0, angle);
        var player = World.Booted(new Vector3(50, 4, 50), () => { Ramp(50, 45); Ramp(100, 60); });
        Assert.True(player.flags.HasFlag(PlayerController.Flags.Grounded)); // 45° is within the slope limit of 50
        Assert.False(player.IsSlidingGeneric());
        // This places the body above the 60° ramp at x 100, which is steeper than the limit, so it
        // slides and is not grounded.
        player.GetRigidbody().position = new Vector3(102, 6, 50);
        StandIn.RunFor(1f);
        Assert.True(player.IsSlidingGeneric());
        Assert.False(player.flags.HasFlag(PlayerController.Flags.Grounded));
    }

    [Fact]
    public void PauseHoldsTheBodyAndResumesItsVelocity()
    {
        var player = Player(new Vector3(50, 30, 50));
        StandIn.RunFor(0.3f);
        // After 0.3 s of falling the body is paused and holds its position for a second. On resume
        // it moves down at more than 2, since 9.81 × 0.3 is about 2.9.
        player.Pause(true);
        var at = player.transform.position;
        StandIn.RunFor(1f);
        Assert.Equal(at, player.transform.position);
        player.Pause(false);
        Assert.True(player.GetRigidbody().velocity.y < -2f);
    }

    [Fact]
    public void ReturnsToTheLastCheckpointPassed()
    {
        var player = Player(new Vector3(50, 1, 50));
        var checkpoint = new GameObject("checkpoint");
        // The trigger sits at z 55, on the path the player walks from z 50 to beyond z 58.
        // Returning puts the player on that spot with zero velocity.
        checkpoint.transform.position = new Vector3(50, 1, 55);
        checkpoint.AddComponent<BoxCollider>().isTrigger = true;
        checkpoint.AddComponent<Checkpoint>();
        World.Input("vertical", 1f);
        StandIn.RunFor(1.5f);
        World.Input("vertical", 0f);
        Assert.True(player.transform.position.z > 58f);
        Checkpoint.ReturnPlayerToCheckpoint();
        Assert.Equal(new Vector3(50, 1, 55), player.transform.position);
        Assert.Equal(Vector3.zero, player.GetRigidbody().velocity);
    }
}
