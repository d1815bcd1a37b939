/*
 * Invokes onCollisionWithTarget when collisionTarget's collider hits this object. With
 * disableOnCollision set, it fires only on the first such hit.
 */
using UnityEngine;
using UnityEngine.Events;

public class CollisionTrigger : MonoBehaviour
{

    public GameObject collisionTarget;
    public bool disableOnCollision = true;
    bool disabled;

    public UnityEvent onCollisionWithTarget;

    private void OnCollisionEnter(Collision collision)
    {
        if (disabled) return;

        if (collision.collider.gameObject == collisionTarget)
        {
            Debug.Log("Collision trigger triggered:  " + transform.name);
            onCollisionWithTarget.Invoke();
            if (disableOnCollision)
            {
                disabled = true;
            }
        }
    }
}
