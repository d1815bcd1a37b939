/*
 * Builds a ground box carrying a CollisionReporter, a PlayerTrigger gate centred at y 3 and a
 * Player-tagged capsule body at y 6. StandIn then runs for two seconds while the body falls
 * through the gate and lands. The checks cover one enter and one leave on the gate, the landing
 * collision relayed from the ground, and a raycast that ignores triggers and finds the body.
 */
using UnityEngine;
using Xunit;

public class PhysicsTests
{
    [Fact]
    public void FallingPlayerPassesTriggerThenLandsAndCollisionIsRelayed()
    {
        Game.Fresh();
        var ground = new GameObject("ground", typeof(BoxCollider));
        ground.GetComponent<BoxCollider>().size = new Vector3(10, 1, 10);
        ground.transform.position = new Vector3(0, -0.5f, 0);
        var reporter = ground.AddComponent<CollisionReporter>();
        Collision landed = null;
        reporter.onCollision.AddListener(c => landed = c);

        var gate = new GameObject("gate", typeof(BoxCollider));
        gate.transform.position = new Vector3(0, 3, 0);
        var trigger = gate.AddComponent<PlayerTrigger>();
        trigger.onlyOnce = false;
        int entered = 0, left = 0;
        trigger.onPlayerEntered.AddListener(() => entered++);
        trigger.onPlayerLeave.AddListener(() => left++);

        var player = new GameObject("player", typeof(Rigidbody), typeof(CapsuleCollider)) { tag = "Player" };
        player.transform.position = new Vector3(0, 6, 0);

        StandIn.RunFor(2);

        Assert.True(Game.Logged("Player trigger (gate) entered"));
        Assert.Equal((1, 1), (entered, left));
        Assert.NotNull(landed);
        Assert.Same(player, landed.gameObject);
        Assert.True(landed.relativeVelocity.y < -5, "the player came down fast");
        Assert.Equal(1f, player.transform.position.y, 2);
        Assert.True(Physics.Raycast(new Vector3(0, 10, 0), Vector3.down, out var hit, 20, ~0, QueryTriggerInteraction.Ignore));
        Assert.Same(player.transform, hit.transform);
        // The default capsule is 2 tall, so it rests with its centre at y 1 on the ground's top at
        // y 0. Its top at y 2 lies 8 below the ray's start at y 10.
        Assert.Equal(8f, hit.distance, 2);
    }
}
