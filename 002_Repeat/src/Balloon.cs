/*
 * Each physics step pushes against gravity with mass times gravity times the multiplier, applied 4
 * units above the pivot; a multiplier of 1 cancels gravity.
 */
using UnityEngine;

public class Balloon : MonoBehaviour
{
    public float antigravityForceMultiplier = 1;
    
    Rigidbody r;
    
    void Start()
    {
        r = GetComponent<Rigidbody>();
    }

    void FixedUpdate()
    {
        r.AddForceAtPosition(Physics.gravity * -1 * antigravityForceMultiplier * r.mass, transform.position + Vector3.up * 4, ForceMode.Force);
    }
}
