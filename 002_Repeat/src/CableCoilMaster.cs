/*
 * Forwards a request to start a cable trail to the assigned SplineFollower.
 */
using UnityEngine;

public class CableCoilMaster : MonoBehaviour
{
    public SplineFollower follower;

    public void StartTrail()
    {
        Debug.Log("STart trail called on "+ transform.name);
        follower.StartFollower();
    }

}
