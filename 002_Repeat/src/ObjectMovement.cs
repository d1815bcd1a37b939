 /*
  * Moves the object each physics step by movementVector in units per second, rotates it by
  * angularVelocity degrees per step, and grows movementVector by accelerationVector per second.
  * With randomizeAngularVelocity, Start picks a random angular velocity of length up to 10.
  */
 using System;
using Help;
using UnityEngine;

public class ObjectMovement : MonoBehaviour
{
    [SerializeField]
    public Vector3 movementVector;
    public Vector3 accelerationVector;
    public Vector3 angularVelocity;
    [Header("randomization")]
    public bool randomizeAngularVelocity;

    // Start is called before the first frame update
    void Start()
    {
        if (randomizeAngularVelocity)
        {
            angularVelocity = UnityEngine.Random.insideUnitSphere * 10.0f;  
        }
    }

    void FixedUpdate()
    {
        transform.position = transform.position + (movementVector * Time.fixedDeltaTime);
        transform.Rotate(angularVelocity);

        movementVector += accelerationVector * Time.deltaTime;
    }
}
