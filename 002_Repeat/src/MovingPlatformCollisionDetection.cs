/*
 * Forwards collisions on the hidden Bounce clone to its MovingPlatform master, skipping contact
 * with its parent, the real platform.
 */
using UnityEngine;

public class MovingPlatformCollisionDetection : MonoBehaviour
{
    public MovingPlatform master;

    void Start()
    {
        
    }

    void Update()
    {
        
    }

    private void OnCollisionEnter(Collision collision)
    {
        if (collision.collider.gameObject != transform.parent.gameObject)
        {
            master.ReportCollision(collision);
        }
    }
}
