/*
 * Execute logs the object's name and pushes its Rigidbody once, and Start and Update do nothing.
 */
using UnityEngine;

public class AddForce : MonoBehaviour
{
    public Vector3 forceDirection;
    public float forceStrength;
    public ForceMode forceMode = ForceMode.Force;

    void Start()
    {

    }


    void Update()
    {

    }

    public void Execute()
    {
        Debug.Log("Add force: " +transform.name);
        // Normalizing the direction makes forceStrength the only source of magnitude.
        GetComponent<Rigidbody>().AddForce(forceDirection.normalized * forceStrength, forceMode);
    }
}
