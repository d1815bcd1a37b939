/*
 * Keeps a cable pointing from this object to an end transform, in both edit and play mode. The up
 * axis is aimed at the end, the second path point is set at that distance along up, and any
 * capsule collider is fitted along it.
 */
using UnityEngine;

[ExecuteAlways]
public class RopeRenderer : MonoBehaviour
{
	Cable cable;
	public Transform endTransform;
	public float length = 6;
	public float colliderLengthOffset = -1f;
	CapsuleCollider col;

	public bool updateCable = false;

	void Start ()
	{
	}

	void Update ()
	{
		if (cable == null)
		{
			cable = GetComponent<Cable> ();
		}

		if (endTransform != null)
		{
			// pathDirty follows updateCable, so the cable mesh is rebuilt only when that flag is
			// on.
			transform.up = (endTransform.position - transform.position);
			length = (endTransform.position - transform.position).magnitude;
			if (updateCable)
			{
				cable.pathDirty = true;
			}
			else
				cable.pathDirty = false;
		}



		cable.path[1] = new Vector3 (0, length, 0);

		if (col == null)
			col = GetComponent<CapsuleCollider> ();
		if (col != null)
		{
			col.center = new Vector3 (0, length / 2, 0);
			col.height = length + colliderLengthOffset;
		}
	}
}
