/*
 * Copies the target's position onto this object every frame and leaves rotation alone.
 */
using UnityEngine;

public class GameObjectTracker : MonoBehaviour
{
    public GameObject targetObject;

    private void Update()
    {
        transform.position = targetObject.transform.position;
    }
}
