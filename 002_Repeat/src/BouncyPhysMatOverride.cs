using UnityEngine;

public class BouncyPhysMatOverride : MonoBehaviour
{
    /// <summary>
    /// Sets the condition between physic material bounciness and bounciness caused by object velocity on physic material objects.
    /// </summary>
    public BounceType type;
    public float minVelocity = 15;
    public float maxVelocity = 25;

    public PhysicMaterial bouncyPhysMat;

    void OnEnable()
    {
        Collider c = GetComponent<Collider>();
        if(c != null)
        {
            c.material = bouncyPhysMat;
        }
        if(transform.tag != "BouncyObject")
        {
            Debug.LogWarning("Someone forgot to setup BouncyObject tag on " + transform.name);
            transform.tag = "BouncyObject";
        }
    }

    public void OnDrawGizmos()
    {
        Gizmos.color = Color.cyan;
        Gizmos.DrawLine(transform.position + -Physics.gravity.normalized * 10, transform.position);
    }
}
