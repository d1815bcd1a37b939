 using System;
using System.Numerics;
using Help;
using UnityEngine;
using VECTOR3 = UnityEngine.Vector3;

public class ObjectMovement : MonoBehaviour
{
    [SerializeField]
    public VECTOR3 movementVector;
    public VECTOR3 accelerationVector;
    public VECTOR3 angularVelocity;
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
