using System.Collections;
using UnityEngine;

/// <summary>
/// Add this script to any collidable object to create a death trigger. When the player touches this, the player is returned to the last checkpoint.
/// </summary>
public class Death : MonoBehaviour
{
    public DeathType type;

    public bool dieOnCollisionEnter = true;

    /// <summary>
    /// If set to true, any collision with the player kills, regardless of its direction.
    /// </summary>
    public bool anyDirection;


    [Header("Any direction==false parameteres")]
    /// <summary>
    /// For non "anyDirection" also, direction is local and relative to this gameobject.
    /// </summary>
    public Vector3 deathDirection = new Vector3(0, 1, 0);

    [Tooltip("when collision angle is over threshold, death occurs. 180 == opossite the death direction == death")]
    public float angleThreshold = 150f;
    private bool inDeath = false;


    public void OnCollisionEnter(Collision collision)
    {
        if (dieOnCollisionEnter && collision.collider.tag == "Player")
        {
            if (anyDirection)
            {
                StartCoroutine(DeathCoroutine());
            }
            else
            {
                if (Mathf.Abs(Vector3.SignedAngle(collision.relativeVelocity, transform.rotation * deathDirection, Physics.gravity)) > angleThreshold && !inDeath)
                {
                    Debug.Log("Death");
                    StartCoroutine(DeathCoroutine());
                }
            }
        }
    }

    public void Die()
    {
        StartCoroutine(DeathCoroutine());
    }

    private IEnumerator DeathCoroutine()
    {
        if (inDeath)
        {
            yield break;
        }

        Debug.Log("Death coroutine started from " + transform.name);

        inDeath = true;

        LivesManager.ReportDeath();
        PlayerStates.InitiateDeathStart();

        GameMaster.playerIsControllable = false;
        UiMaster.FadeOut(0.01f);
        UiMaster.PlayDeathAnim(type);

        yield return new WaitForSeconds(3.0f);

        Checkpoint.ReturnPlayerToCheckpoint();

        // done last so that nothing gets confused earlier, body gets reset
        PlayerStates.InitiateDeathEnd();

        GameMaster.playerIsControllable = true;
        UiMaster.FadeIn(2f);
        inDeath = false;


    }
}
