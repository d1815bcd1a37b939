/*
 * Moves this object along its own forward axis at one unit per second by setting the transform
 * directly.
 */
using UnityEngine;

public class PlayerAutoMovement : MonoBehaviour
{
    private Rigidbody r;

    void Start()
    {
        r = GetComponent<Rigidbody>();
    }

    void Update()
    {
        transform.position += transform.forward * Time.deltaTime;
    }
}
