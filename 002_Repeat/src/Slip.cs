/*
 * Flags when the player is inside a slip zone, so SlipVolumeManager can push them sideways. Start
 * subscribes to the required PlayerTrigger's enter and leave events, and direction chooses which
 * local axis the push uses.
 */
using UnityEngine;
using UnityEngine.Events;

[RequireComponent(typeof(PlayerTrigger))]
public class Slip : MonoBehaviour
{
    public float slipForceStaying = 10;

    public SlipDirection direction;
    public enum SlipDirection { localX, localZ }
    private PlayerTrigger trig;
    public bool playerShouldSlip;
    private Rigidbody r;
    // Start is called before the first frame update
    void Start()
    {
        trig = GetComponent<PlayerTrigger>();
        trig.onPlayerEnteredWithReference.AddListener(PlayerEntered);
        trig.onPlayerLeave.AddListener(PlayerLeft);
    }

    /// <summary>
    /// The flag is raised only when the entering collider has a Rigidbody. The force itself is
    /// applied by SlipVolumeManager.
    /// </summary>
    private void PlayerEntered(Collider col)
    {
        Debug.Log("Player entered");
        r = col.attachedRigidbody;
        if(r != null)
        {
            playerShouldSlip = true;
        }
    }

    private void PlayerLeft()
    {
        playerShouldSlip = false;
    }

    /// <summary>
    /// Draws a 10-unit line through the object, along forward for localX and along right for
    /// localZ.
    /// </summary>
    private void OnDrawGizmosSelected()
    {
        Gizmos.color = Color.blue;
        switch (direction)
        {
            case SlipDirection.localX:
                Gizmos.DrawLine(transform.position - transform.forward * 5, transform.position + transform.forward * 5);
                break;
            case SlipDirection.localZ:
                Gizmos.DrawLine(transform.position - transform.right * 5, transform.position + transform.right * 5);
                break;
        }
    }
}
