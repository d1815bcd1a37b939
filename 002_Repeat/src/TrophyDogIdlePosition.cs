/*
 * Marks an idle spot: when the player enters any listed trigger, the dog takes this position as
 * its idle target.
 */
using System.Collections.Generic;
using UnityEngine;

public class TrophyDogIdlePosition : MonoBehaviour
{
	public TrophyDog dog;
	public List<PlayerTrigger> triggers;

	void Start()
	{
		foreach (PlayerTrigger t in triggers)
		{
			t.onPlayerEntered.AddListener(() => { dog.SetIdlePosition(this); });
		}
	}

	void OnDrawGizmos()
	{
		Gizmos.matrix = transform.localToWorldMatrix;
		Gizmos.color = Color.magenta;
		Gizmos.DrawSphere(Vector3.zero, 0.1f);
		Gizmos.DrawWireSphere(Vector3.zero, 2f);
	}
}
