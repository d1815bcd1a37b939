/*
 * Moves this object toward a point just ahead of the follower. The offset is the follower's
 * horizontal acceleration, averaged over a fixed-size window of physics steps, so the look-ahead
 * point shifts smoothly instead of jumping with each frame's acceleration.
 */
using System.Collections.Generic;
using UnityEngine;

public class WreckingBallLookAhead : MonoBehaviour
{
    public float aheadAmount = 10f;
    public float maxOffset = 50f;
    public WreckingBallFollower follower;
    public int averagingFrameCount = 30;
    public List<Vector3> averagingList;
    void Start()
    {
        // The window is pre-filled with zeros, so the average starts at zero and ramps up.
        // FixedUpdate then removes one entry and adds one each step, so the list always holds
        // averagingFrameCount entries.
        averagingList = new List<Vector3>(averagingFrameCount);
        for (int i = 0; i < averagingFrameCount; i++)
        {
            averagingList.Add(Vector3.zero);
        }
    }

    void FixedUpdate()
    {
        Vector3 horizontalAccel = follower.GetHorizontalAcceleration();
        averagingList.RemoveAt(0);
        averagingList.Add(horizontalAccel);
        
        //take average
        Vector3 sum = new Vector3();
        foreach (var vector3 in averagingList)
        {
            sum += vector3;
        }

        sum = new Vector3(sum.x / averagingFrameCount, sum.y / averagingFrameCount, sum.z / averagingFrameCount);

        // The offset is the average scaled by aheadAmount, with its length capped at maxOffset.
        // The Lerp factor is fixedDeltaTime, so at 0.02 each step closes about 2% of the remaining
        // gap.
        transform.position = Vector3.Lerp(transform.position, follower.transform.position + Vector3.ClampMagnitude(aheadAmount * sum, maxOffset),
            Time.fixedDeltaTime);
    }
}
