/*
 * When a Player-tagged object enters the trigger, both assigned rigidbodies stop being kinematic,
 * so physics moves them.
 */
using UnityEngine;

public class CollapseTrigger : MonoBehaviour
{
    [SerializeField]
    private Rigidbody rb1;
    [SerializeField]
    private Rigidbody rb2;

    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            rb1.isKinematic = false;
            rb2.isKinematic = false;
        }
    }
}
