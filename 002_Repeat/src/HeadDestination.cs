/*
 * Saves the object's local position on Awake so that ResetLocalPos can put it back, and draws cyan
 * gizmos to mark the spot in the editor.
 */
using UnityEngine;

public class HeadDestination : MonoBehaviour
{

	Vector3 startLocalPos;

	public void Awake()
	{
		startLocalPos = transform.localPosition;
	}

	public void ResetLocalPos()
	{
		transform.localPosition = startLocalPos;
	}

	void OnDrawGizmos()
	{
		Gizmos.color = Color.cyan;
		Gizmos.DrawSphere(transform.position, 0.1f);
		Gizmos.DrawWireSphere(transform.position, 0.4f);
	}

}
