/*
 * Forwards a trigger entry by an object tagged "Player" to the NoNoZone on this object's parent,
 * logging an error when the parent has none.
 */
using UnityEngine;
using Framework.InProgress;

public class NoNoZoneTrigger : MonoBehaviour
{
    private void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Player")
        {
            NoNoZone noNoZone = transform.parent.GetComponent<NoNoZone>();

            if(noNoZone == null)
            {
                Debug.LogError("Parent has no NoNoZone script: " + transform.name);
                return;
            }

            noNoZone.PlayerEntered();
            
        }
    }
}
