/*
 * Moves this object to the scene root on Awake, keeping its world position.
 */
using UnityEngine;

public class NullParentOnAwake : MonoBehaviour
{
    void Awake()
    {
        transform.parent = null; 
    }
}
