/*
 * Runs in edit and play mode. Each frame it links this object's SpringJoint to the Rigidbody of
 * the attached HangablesAttached, sets the joint's connected anchor to anchorOffset, and points
 * the rope renderer's end at the connected body.
 */
using UnityEngine;

[ExecuteAlways]
public class HangablesAnchor : MonoBehaviour
{
    public HangablesAttached attached;

    public SpringJoint joint;

    public RopeRenderer ropeRend;

    public Vector3 anchorOffset;

    // Start is called before the first frame update
    void Start()
    {  
    }

    // Update is called once per frame
    void Update()
    {
        if (joint == null)
			joint = GetComponent<SpringJoint>();
        
        // Logs a warning every frame while no attached object is set.
        if (attached == null)
		{
			Debug.LogWarning("attached on " + transform.name + " is null");
		} else if (joint != null) {
			joint.connectedBody = attached.rigidbody;
        }

        if (joint != null)
            joint.connectedAnchor = anchorOffset;
        
        if (ropeRend != null && joint != null && joint.connectedBody != null)
            ropeRend.endTransform = joint.connectedBody.transform;
    }

    private void OnDrawGizmos() {
        Gizmos.color = Color.cyan;
        Gizmos.DrawSphere(transform.position, 0.2f);
    }
}
