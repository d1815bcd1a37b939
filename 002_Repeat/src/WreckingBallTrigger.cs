/*
 * Counts entries of objects tagged WreckingBall into this box trigger and reports whether each hit
 * came from the left or right of the object's local x axis. Once enough hits occur it fires a
 * threshold event and disables itself. The box doubles in size while a ball is inside and halves
 * again when the ball leaves.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.Serialization;

public class WreckingBallTrigger : MonoBehaviour
{
    public UnityEvent onHitLeft;
    public UnityEvent onHitRight;

    public int hitAmountThreshold = 3;
    public int hitAmounts;
    public UnityEvent onThresholdReached;

    private BoxCollider trigger;
    // Start is called before the first frame update
    void Start()
    {
        trigger = GetComponent<BoxCollider>();
    }

    public void OnTriggerEnter(Collider other)
    {
        if (enabled && other.tag == "WreckingBall")
        {
            hitAmounts++;
            // Doubling on enter and halving on exit keep the size balanced for each pass. After
            // the threshold disables the component, the exit check fails, so the last doubling is
            // never undone.
            trigger.size *= 2f;
            Debug.Log("WRECKIN " + hitAmounts.ToString());
            // A negative local x means the ball is on this transform's left side; exactly zero
            // counts as right.
            if (transform.InverseTransformPoint(other.transform.position).x < 0)
            {
                Debug.Log("Hit left");
                onHitLeft.Invoke();
            }
            else
            {
                Debug.Log("HitRight");
                onHitRight.Invoke();
            }

            if (hitAmounts >= hitAmountThreshold)
            {
                onThresholdReached.Invoke();
                enabled= false;
            }
        }
    }

    public void OnTriggerExit(Collider other)
    {
        if (enabled && other.tag == "WreckingBall")
        {
            trigger.size /= 2f;
        }
    }
}
