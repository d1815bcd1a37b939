/*
 * Moves this object toward goal at moveSpeed units per second and redraws a two-point line between
 * lineOrigin and lineEnd every frame. Once it is within 0.5 units of goal, it stops moving and
 * disables endTrigger and helpCollider on every later frame.
 */
using UnityEngine;

public class MoveTowards : MonoBehaviour
{
    [SerializeField] private Transform goal;
    [SerializeField] private float moveSpeed;
    [SerializeField] private LineRenderer lineRenderer;
    [SerializeField] private Transform lineOrigin;
    [SerializeField] private Transform lineEnd;
    [SerializeField] private BoxCollider endTrigger;
    [SerializeField] private GameObject helpCollider;

    void Start()
    {
        
    }

    void Update()
    {
        if (Vector3.Distance(transform.position, goal.position) > 0.5f)
        {
            // MoveTowards never overshoots, so the last step lands on or near the goal.
            transform.position = Vector3.MoveTowards(transform.position,goal.position,moveSpeed * Time.deltaTime);
        }
        else
        {
            endTrigger.enabled = false;
            helpCollider.SetActive(false);
        }

        lineRenderer.SetPosition(0,lineOrigin.position);
        lineRenderer.SetPosition(1,lineEnd.position);
    }
}
