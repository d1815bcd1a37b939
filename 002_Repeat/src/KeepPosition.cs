/*
 * Pins the object's world position each frame, even in edit mode; a zero stored value or
 * resetPosition recaptures it from the transform instead.
 */
using UnityEngine;

[ExecuteAlways]
public class KeepPosition : MonoBehaviour
{
    public bool resetPosition;
    public Vector3 position;

    void Start()
    {

    }

    void Update()
    {
        // Exactly Vector3.zero counts as unset, so an object meant to sit at the origin keeps
        // recapturing its current position.
        if (position == Vector3.zero || resetPosition)
        {
            position = transform.position;
        }

        if (!resetPosition)
        {
            transform.position = position;
        }
        
    }
}
