/*
 * Tests three small helpers: the values of the utility curves at 0, 0.5 and 1; a movable static
 * object returning to its starting pose after a move and a rotation change; and a lifetime
 * component that destroys its object once its time has passed.
 */
using UnityEngine;
using Xunit;

public class SmallTypesTests
{
    [Fact]
    public void CurvesHaveTheShapesTheirNamesSay()
    {
        var smooth = UtilityCurves.GetSmoothCurve();
        Assert.Equal(new[] { 0f, 0.5f, 1f }, new[] { smooth.Evaluate(0), smooth.Evaluate(0.5f), smooth.Evaluate(1) });
        var upDown = UtilityCurves.GetUpAndDownCurve();
        Assert.Equal(new[] { 0f, 1f, 0f }, new[] { upDown.Evaluate(0), upDown.Evaluate(0.5f), upDown.Evaluate(1) });
        var moving = UtilityCurves.GetMovingObjCurve();
        Assert.True(moving.Evaluate(0) > 0 && moving.Evaluate(0.5f) < 1 && moving.Evaluate(1) == 1);
    }

    [Fact]
    public void AMovedStaticObjectResetsToWhereItStarted()
    {
        Game.Fresh();
        var go = new GameObject("gem");
        go.transform.SetPositionAndRotation(new Vector3(1, 2, 3), Quaternion.Euler(0, 90, 0));
        var movable = go.AddComponent<StaticObjectMovable>();
        movable.moveOffset = Vector3.up;
        movable.Move();
        go.transform.rotation = Quaternion.identity;
        movable.Reset();
        Assert.Equal(new Vector3(1, 2, 3), go.transform.position);
        Assert.True(go.transform.rotation == Quaternion.Euler(0, 90, 0));
    }

    [Fact]
    public void AnObjectLivesItsLifeTimeThenIsDestroyed()
    {
        Game.Fresh();
        var go = new GameObject("spawned");
        go.AddComponent<ObjectLifeTime>().time = 1f;
        // After 0.9 s the 1 s lifetime has not run out, so the object must still exist. The next
        // 0.2 s brings the total to 1.1 s, past it, and Unity's overloaded == then makes the
        // destroyed object compare equal to null.
        StandIn.RunFor(0.9f);
        Assert.True(go != null);
        StandIn.RunFor(0.2f);
        Assert.True(go == null);
    }
}
