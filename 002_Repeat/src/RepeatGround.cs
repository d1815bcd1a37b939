/*
 * Makes a ground tile endless. Its neighbours sit one collider width to the left and right, and
 * the tile jumps a full scaled width toward the player once the player is more than half a width
 * from its centre.
 */
using UnityEngine;

public class RepeatGround : MonoBehaviour
{
	public PlayerController player;
	public GameObject leftObj;
	public GameObject rightObj;
	BoxCollider b;

	void Start ()
	{
		b = GetComponent<BoxCollider> ();
		leftObj.transform.localPosition = Vector3.zero - Vector3.right * b.size.x;
		rightObj.transform.localPosition = Vector3.zero + Vector3.right * b.size.x;
	}

	void Update ()
	{
		float dist = transform.position.x - player.transform.position.x;
		// With size.x 10 and scale 2, the tile shifts by 20 once the player is more than 10 away.
		if (dist > b.size.x * transform.localScale.x * .5f)
			transform.position -= new Vector3 (b.size.x * transform.localScale.x, 0f, 0f);

		if (dist < -(b.size.x * transform.localScale.x * .5f))
			transform.position += new Vector3 (b.size.x * transform.localScale.x, 0f, 0f);
	}

}
