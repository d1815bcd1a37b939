/*
 * On each physics step, pushes the player's rigidbody away from the centre plane of every child
 * Slip that currently flags the player.
 */
using UnityEngine;

public class SlipVolumeManager : MonoBehaviour
{
    Slip[] slips;
    Rigidbody playerRigidbody;
    void Start()
    {
        // The rigidbody and the child Slip array are captured once here, so Slips added later are
        // not seen.
        playerRigidbody = GameMaster.currentController.GetRigidbody();
        slips = GetComponentsInChildren<Slip>();
    }
    private void FixedUpdate()
    {
        foreach (var item in slips)
        {
            if (item.playerShouldSlip)
            {
                AddForce(item);
            }
        }
    }

    /// <summary>
    /// Converts the player position into the slip's local space, and the sign of x or z picks the
    /// positive or negative right or forward axis. For example, local x of -0.3 on a localX slip
    /// gives -right. A position exactly at 0 pushes along the positive axis.
    /// </summary>
    void AddForce(Slip currentSlip)
    {
        var pos = currentSlip.transform.InverseTransformPoint(playerRigidbody.position);
        Debug.Log(pos.x);
        Vector3 forceDirection = Vector3.zero;
        switch (currentSlip.direction)
        {
            case Slip.SlipDirection.localX:
                forceDirection = pos.x < 0 ? - currentSlip.transform.right : currentSlip.transform.right;
                break;
            case Slip.SlipDirection.localZ:
                forceDirection = pos.z < 0 ? - currentSlip.transform.forward : currentSlip.transform.forward;
                break;
        }

        forceDirection *= currentSlip.slipForceStaying;
        // VelocityChange ignores mass and repeats on every FixedUpdate while the flag holds. With
        // slipForceStaying of 10, that adds 10 units per second of speed on each step.
        playerRigidbody.AddForce(forceDirection, ForceMode.VelocityChange);
    }
}
