/*
 * Sets the global Physics.gravity to thisLevelDefaultGravity when Start runs.
 */
using UnityEngine;

public class UtilityResetGravityOnStart : MonoBehaviour
{
    public Vector3 thisLevelDefaultGravity = new Vector3(0, -9.81f, 0);

    void Start()
    {
        Physics.gravity = thisLevelDefaultGravity;
    }
}
