/*
 * Stores the world position and rotation seen at Awake so Reset can return the object to them.
 */
using UnityEngine;

public class StaticObject : MonoBehaviour
{
    Vector3 startPosition;
    Quaternion startRotation;

    protected void Awake()
    {
        startPosition = transform.position;
        startRotation = transform.rotation;
    }

    public void Reset()
    {
        transform.SetPositionAndRotation(startPosition, startRotation);
    }
}
