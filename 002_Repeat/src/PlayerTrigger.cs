/*
 * Turns physics trigger contacts from colliders tagged Player into UnityEvents, each offered both
 * plain and with the touching collider. With onlyOnce set, the first entry disables the collider
 * and this component, which stops all later events. With ignoreAdditionalColliders set, player
 * colliders on layer 13 are skipped.
 */
using UnityEngine;
using UnityEngine.Events;

[RequireComponent(typeof(Collider))]
public class PlayerTrigger : MonoBehaviour
{
    [Space(20)]
    [Header("Settings:")]
    public bool onlyOnce = true;
    public bool ignoreAdditionalColliders = true;
    public bool PlayerInTrigger => playerInTrigger;

    Collider col;
    BoxCollider boxCol;

    private bool playerInTrigger;

    [Header("Events:")]
    [Space(20)]
    public UnityEvent onPlayerEntered;
    public UnityEvent onPlayerStay;
    public UnityEvent onPlayerLeave;
    public UnityEvent<Collider> onPlayerEnteredWithReference,
        onPlayerStayWithReference,
        onPlayerLeaveWithReference;

    private void Awake()
    {
        // Created here if missing so other components can add listeners in their own Start, which
        // runs after this Awake.
        if(onPlayerEntered == null)
        {
            onPlayerEntered = new UnityEvent();
        }
        if(onPlayerStay == null)
        {
            onPlayerStay = new UnityEvent();
        }
        if(onPlayerLeave == null)
        {
            onPlayerLeave = new UnityEvent();
        }
        if(onPlayerEnteredWithReference == null)
        {
            onPlayerEnteredWithReference = new UnityEvent<Collider>();
        }
        if(onPlayerStayWithReference == null)
        {
            onPlayerStayWithReference = new UnityEvent<Collider>();
        }
        if(onPlayerLeaveWithReference == null)
        {
            onPlayerLeaveWithReference = new UnityEvent<Collider>();
        }
    }

    void Start()
    {
        col = transform.GetComponent<Collider>();
        // Forced into trigger mode so that contacts arrive through the OnTrigger callbacks.
        col.isTrigger = true;
    }

    private void OnTriggerEnter(Collider other)
    {
        // Unity still sends trigger messages to a disabled component, so this check is what
        // silences it.
        if (!enabled)
            return;
        if (other.transform.CompareTag("Player"))
        {
            if (ignoreAdditionalColliders && other.gameObject.layer == 13)
                return;

            Debug.Log("Player trigger (" + transform.name + ") entered");
            PlayerEntered(other);
        }
    }

    void PlayerEntered(Collider collider)
    {
        onPlayerEntered.Invoke();
        onPlayerEnteredWithReference.Invoke(collider);

        // Set after the listeners run, so they still see the previous value.
        playerInTrigger = true;

        // Once both are off, no exit is reported, so PlayerInTrigger stays true.
        if (onlyOnce)
        {
            col.enabled = false;
            enabled = false;
        }
    }

    private void OnTriggerStay(Collider other)
    {
        if (!enabled)
            return;
        if (other.transform.CompareTag("Player"))
        {
            if (ignoreAdditionalColliders && other.gameObject.layer == 13)
                return;

            PlayerStaing(other);
        }
    }

    void PlayerStaing(Collider other)
    {
        onPlayerStay.Invoke();
        onPlayerStayWithReference.Invoke(other);
    }

    private void OnTriggerExit(Collider other)
    {
        if (!enabled)
            return;
        if (other.transform.CompareTag("Player"))
        {
            if (ignoreAdditionalColliders && other.gameObject.layer == 13)
                return;

            PlayerLeft(other);
        }
    }

    void PlayerLeft(Collider other)
    {
        playerInTrigger = false; 

        onPlayerLeave.Invoke();
        onPlayerLeaveWithReference.Invoke(other);
    }

    private void OnDrawGizmos()
    {
        Gizmos.matrix = transform.localToWorldMatrix;

        if (enabled)
            Gizmos.color = Color.green;
        else
            Gizmos.color = Color.red;

        // The radius is divided by the scale's length because the matrix above applies the scale
        // again; at scale (1,1,1) that length is about 1.73, giving a radius of about 0.58.
        Gizmos.DrawSphere(Vector3.zero, 1f * (1 / transform.lossyScale.magnitude));

        // Fetched lazily because gizmos are drawn in the editor, where Start may not have run.
        if (boxCol == null)
            boxCol = GetComponent<BoxCollider>();

        if (boxCol != null)
        {
            Gizmos.DrawWireCube(boxCol.center, boxCol.size);
        }
    }
}
