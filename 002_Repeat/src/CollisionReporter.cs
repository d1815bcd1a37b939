/*
 * Forwards this object's collision enter, stay and exit callbacks to UnityEvents, so other
 * components or inspector wiring can react without their own physics callbacks.
 */
using UnityEngine;
using UnityEngine.Events;

public class CollisionReporter : MonoBehaviour
{
    public UnityEvent<Collision> onCollision, onCollisionExit, onCollisionStay;

    private void OnCollisionEnter(Collision collision)
    {
        onCollision.Invoke(collision);
    }

    private void OnCollisionExit(Collision collision)
    {
        onCollisionExit.Invoke(collision);
    }

    private void OnCollisionStay(Collision collision)
    {
        onCollisionStay.Invoke(collision);
    }
}
