/*
 * Keeps this object at a fixed offset from the filling machine, set once at start. The offset is
 * moved back along z whenever the machine's animation loop ends or the player crosses an edge, so
 * the follower shifts with those jumps.
 */
using UnityEngine;

public class FillingMachineFollower : MonoBehaviour
{
    public FillingMachineController controller;

    public Vector3 offset;

    private void Start()
    {

        offset = transform.position - controller.transform.position;

        controller.onLoopEnd.AddListener(delegate { offset -= new Vector3(0.0f, 0.0f, LoopCube.CurrentSize.z); });

        GameMaster.currentController.OnPlayerEdgeCross.AddListener(delegate (Vector3 val) { Debug.Log("ported " + val); offset -= new Vector3(0.0f, 0.0f, val.z); });
    }

    /// <summary>
    /// Runs in the physics step, so the position is applied at the physics rate.
    /// </summary>
    private void FixedUpdate()
    {
        transform.position = controller.transform.position + offset;
    }
}
