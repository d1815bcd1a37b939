/*
 * Drops an elevator the first time the player enters this trigger. It makes the elevator's
 * rigidbody non-kinematic so physics takes over, turns on a light and raises onDrop. Seven seconds
 * later, remove freezes the rigidbody again, enables the moving platform and destroys this trigger
 * object.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Events;

public class ElevatorTrigger : MonoBehaviour
{
    [SerializeField] private Rigidbody elevator;
    [SerializeField] private MovingPlatform mp;
    [SerializeField] private GameObject light;
    public UnityEvent onDrop;
    /// <summary>
    /// Guards against the player re-entering during the seven seconds before this object is
    /// destroyed.
    /// </summary>
    private bool triggered;

    private void OnTriggerEnter(Collider other)
    {
        if (!triggered && other.gameObject.tag == "Player")
        {
            triggered = true;
            elevator.isKinematic = false;
            light.SetActive(true);
            onDrop.Invoke();
            // Invoke looks the method up by its name, so renaming remove would silently stop it
            // from running.
            Invoke("remove",7);
            
        }
    }

    private void remove()
    {
        elevator.isKinematic = true;
        mp.enabled = true;
        Destroy(gameObject);
    }

}
