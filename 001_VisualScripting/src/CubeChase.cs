/*
 * Waits two seconds after start and then raises OnLevelStart. While HandlesMovement is set, it
 * moves Cube toward CurrentDestination every frame. A Player entering the trigger while Cube is
 * within 1 unit of this object raises OnTrigger once, and the collider is then switched off.
 */
using UnityEngine;
using UnityEngine.Events;

public class CubeChase : MonoBehaviour
{
    public float MoveSpeed = 3f;
    public UnityEvent OnLevelStart;
    public UnityEvent OnTrigger;
    public Transform CurrentDestination;
    public Transform Cube;
    public bool HandlesMovement;

    // Start is called before the first frame update
    void Start()
    {
        Invoke("Delay", 2f);
    }

    private void OnTriggerEnter(Collider other)
    {
        var distance = Vector3.Distance(Cube.position, transform.position);
        if (other.gameObject.tag == "Player" && distance <1f)
        {
            OnTrigger.Invoke();
            GetComponent<Collider>().enabled = false;
        }
    }

    void Update()
    {
        if (HandlesMovement && CurrentDestination != null)
        {
            // MoveSpeed is not scaled by Time.deltaTime, so it is the largest step in units per
            // frame.
            Cube.position = Vector3.MoveTowards(Cube.position, CurrentDestination.position, MoveSpeed);
        }
    }

    void Delay()
    {
        OnLevelStart.Invoke();
    }

    public void SetDestination(Transform destination)
    {
        CurrentDestination = destination;
    }
}
