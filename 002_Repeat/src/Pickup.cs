/*
 * Picks up an object once, when the player or the head enters its trigger. First it jumps by the
 * first loop offset that brings it within twice pickupRange of the head, then it is parented to
 * the head rig. A coroutine then flies it to the head or to the player body, scaling it by a
 * curve, and destroys it. Start sizes the sphere trigger to pickupRange and hooks up both
 * PlayerTrigger and the optional HeadTrigger; isPickedUp stops the second trigger from starting
 * another flight.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;

[SelectionBase]
public class Pickup : MonoBehaviour
{
    [SerializeField] public bool isPickupAble = true;
    public float pickupRange = 6;
    public float speed = 3;
    public AnimationCurve movementTimeToScale = new AnimationCurve(new Keyframe(0, 1), new Keyframe(1, 1));

    /// <summary>
    /// Shared by all instances and filled only by the first Start that finds it empty, so a later
    /// change of the loop cube size is not picked up.
    /// </summary>
    private static Vector3[] loopingOffsets;

    private bool isPickedUp = false;
    public enum PickupTarget
    {
        Head,
        BodyCenter
    }

    public PickupTarget target;
    public bool turnZcoordinateToTarget;
    public UnityEvent onPickupStart, onPickupEnd;

    SphereCollider col;
    PlayerTrigger trig;
    GameObject player;
    // Start is called before the first frame update
    void Start()
    {
        if (loopingOffsets == null || loopingOffsets.Length < 1)
        {
            SetLoopingOffsets();
        }

        col = gameObject.GetComponent<SphereCollider>();
        col.radius = pickupRange;
        col.isTrigger = true;

        trig = gameObject.GetComponent<PlayerTrigger>();
        trig.onlyOnce = true;
        trig.onPlayerEnteredWithReference.AddListener(PlayerEntered);
        HeadTrigger headtrig = gameObject.GetComponent<HeadTrigger>();
        if (headtrig != null)
        {
            headtrig.onlyOnce = true;
            headtrig.onHeadEntered.AddListener(HeadEntered);
        }
    }

    public void HeadEntered()
    {
        if (isPickedUp) return;
        isPickedUp = true;
        player = GameMaster.currentController.gameObject;
        int index = GetLoopingOffsetIndex();
        Debug.Log(index);
        // An index of -1 means no shifted copy is within range, so the object starts its flight
        // from where it is.
        if (index >= 0)
            transform.position += loopingOffsets[index];
        StartCoroutine(MoveToTarget());
    }
    public void PlayerEntered(Collider col)
    {
        if (isPickedUp) return;
        isPickedUp = true;
        player = col.gameObject;
        int index = GetLoopingOffsetIndex();
        Debug.Log(index);
        if (index >= 0)
            transform.position += loopingOffsets[index];
        StartCoroutine(MoveToTarget());
    }

    void SetLoopingOffsets()
    {
        Vector3 size = LoopCube.CurrentSize;
        // Index 0, with no shift, is tested first, so an object that is already near the head is
        // never moved. Each other entry is one cube size along a single axis; diagonal copies are
        // not tried.
        loopingOffsets = new Vector3[]
        {
            new Vector3(0,0,0),
            new Vector3(size.x,0,0),
            new Vector3(-size.x,0,0),
            new Vector3(0,size.y,0),
            new Vector3(0,-size.y,0),
            new Vector3(0,0,size.z),
            new Vector3(0,0,-size.z)
        };
    }
    int GetLoopingOffsetIndex()
    {
        Vector3 headPos = HandsHeadMaster.GetHeadPosition();
        for (int i = 0; i < loopingOffsets.Length; i++)
        {
            // The offset shifts only the comparison, not the object; with pickupRange 6, a copy
            // must be closer than 12 units to the head.
            if ((transform.position - headPos + loopingOffsets[i]).magnitude < pickupRange * 2)
            {
                return i;
            }
        }
        return -1;
    }

    IEnumerator MoveToTarget()
    {
        onPickupStart.Invoke();
        transform.parent = HandsHeadMaster.currentHandsHeadMaster.transform;
        float t = 0;
        float time = 1f;
        Vector3 startScale = transform.localScale;
        Vector3 startUp = transform.up;
        while (t < time)
        {
            // With speed 3 the flight takes about a third of a second, and on the last frame t /
            // time reaches or passes 1.
            t += Time.deltaTime * speed;
            switch (target)
            {
                case PickupTarget.Head:
                    // The lerp starts from the current position each frame, so the motion eases
                    // out and follows a moving target; on the last frame Lerp clamps the factor to
                    // 1 and the object lands exactly on the target.
                    transform.position = Vector3.Lerp(transform.position, HandsHeadMaster.GetHeadPosition(), t / time); break;
                case PickupTarget.BodyCenter:
                    transform.position = Vector3.Lerp(transform.position, player.transform.position, t / time); break;
            }
            transform.localScale = startScale * movementTimeToScale.Evaluate(t / time);
            if (turnZcoordinateToTarget)
            {
                // The object's up axis turns from its starting direction toward the head as the
                // flight progresses.
                transform.up = Vector3.Lerp(startUp, HandsHeadMaster.GetHeadPosition() - transform.position, t / time);
            }
            yield return null;
        }
        onPickupEnd.Invoke();

        yield return null;
        Destroy(gameObject);
    }

    void OnDrawGizmosSelected()
    {
        Gizmos.DrawWireSphere(transform.position, pickupRange);
    }
}
