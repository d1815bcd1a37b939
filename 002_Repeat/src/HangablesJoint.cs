/*
 * In the editor outside play mode, keeps this object's ConfigurableJoint connected to the attached
 * Rigidbody. It places the connected anchor at this object's current position in the attached
 * object's local space, so moving the object in the scene moves the pivot. In play mode the joint
 * keeps the last values set.
 */
using UnityEngine;

[ExecuteAlways]
public class HangablesJoint : MonoBehaviour
{
    public HangablesAttached attached;
    ConfigurableJoint joint;

    // Start is called before the first frame update
    void Start()
    {  
    }

    // Update is called once per frame
    void Update()
    {
        if (Application.isEditor && !Application.isPlaying)
        {
            if (joint == null)
                joint = GetComponent<ConfigurableJoint>();
            
            if (attached != null)
            {
                joint.connectedBody = attached.rigidbody;
                joint.connectedAnchor = attached.transform.InverseTransformPoint(transform.position);
            }
        }
    }

    private void OnDrawGizmos() {
        Gizmos.color = Color.cyan;
        Gizmos.DrawSphere(transform.position, 0.2f);
        Gizmos.DrawWireSphere(transform.position, 0.22f);
    }
}
