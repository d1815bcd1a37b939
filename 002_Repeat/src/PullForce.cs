/*
 * Pulls every rigidbody staying in this trigger toward this object's position. The direction is
 * normalized, so the pull's strength doesn't depend on distance.
 */
using UnityEngine;

public class PullForce : MonoBehaviour
{
    public float pullForce = 5000f;
    void OnTriggerStay(Collider other)
    {
        if (other.GetComponent<Rigidbody>() != null)
        {
            Vector3 direction = transform.position - other.transform.position;
            other.GetComponent<Rigidbody>().AddForce(direction.normalized * pullForce * Time.fixedDeltaTime);
        }
    }
}
