/*
 * Turns the required collider into a trigger and relays enter, stay and exit contacts from
 * colliders tagged Head to UnityEvents. Each contact is relayed twice, once without the collider
 * and once with it. When onlyOnce is set, the first entry disables both the collider and this
 * component.
 */
using UnityEngine;
using UnityEngine.Events;

[RequireComponent(typeof(Collider))]
public class HeadTrigger : MonoBehaviour
{
    private Collider col;
    private BoxCollider boxCol;

    public bool onlyOnce = true;

    public UnityEvent onHeadEntered;
    public UnityEvent onHeadStay;
    public UnityEvent onHeadLeave;

    public UnityEvent<Collider> onHeadEnteredWithReference;
    public UnityEvent<Collider> onHeadStayWithReference;
    public UnityEvent<Collider> onHeadLeaveWithReference;


    void Start()
    {

        // clean trigger setup
        col = transform.GetComponent<Collider>();
        // Setting isTrigger here means scene setup need not do it, and col is kept so that
        // HeadEntered can disable it later.
        col.isTrigger = true;

    }

	private void OnTriggerEnter(Collider collider)
	{
        if(collider.transform.tag == "Head")
        {
            Debug.Log(transform.name + ":  Head trigger entered");
            HeadEntered(collider);
        }
    }

    void HeadEntered(Collider collider)
    {
        onHeadEntered.Invoke();
        onHeadEnteredWithReference.Invoke(collider);

        // Both events have already fired before the shutdown, so listeners still see the first
        // entry.
        if (onlyOnce) {
            col.enabled = false;
            this.enabled = false;
        }
    }

    private void OnTriggerStay(Collider other)
    {
        if (other.transform.tag == "Head")
        {
            HeadStaying(other);
        }
    }

	private void HeadStaying(Collider other)
	{
        onHeadStay.Invoke();
        onHeadStayWithReference.Invoke(other);
    } 


	private void OnTriggerExit(Collider other)
	{
        if (other.transform.tag == "Head")
        {
            HeadLeft(other);
        }
    }

    void HeadLeft(Collider other)
	{
        onHeadLeave.Invoke();
        onHeadLeaveWithReference.Invoke(other);
    }

    void OnDrawGizmos()
    {

        Gizmos.matrix = transform.localToWorldMatrix;
        Gizmos.color = Color.yellow;

        Gizmos.DrawSphere(Vector3.zero, 0.2f);

        // The box collider is looked up lazily because gizmos also draw in edit mode, where Start
        // has not run.
        if (boxCol == null)
        {
            boxCol = GetComponent<BoxCollider>();
        }

        // A collider that is not a box only gets the sphere marker.
        if (boxCol != null)
        {
            Gizmos.DrawWireCube(boxCol.center, boxCol.size);
        }
    }
}
