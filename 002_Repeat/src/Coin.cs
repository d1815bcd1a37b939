/*
 * A collectible that registers with CoinManager if classic. When a Player, Head or Vehicle
 * collider overlaps its trigger, it flies to the head or, in free head mode for the player body,
 * to the suit. It then reports the pickup, raises onPickedUp and destroys itself. Because space
 * loops, the head is tested against the coin shifted by the loop-cube size, and the coin jumps by
 * the matching offset before flying. Start adds a trigger sphere and may start a spin; the offsets
 * are rebuilt on level load.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[SelectionBase]
public class Coin : MonoBehaviour
{
    PlayerAbilities abilities;
    public enum CoinType
    {
        classic,
        challengeCoin,
    };
    public CoinType type;

    public bool isPickupAble;
    bool isPickedUp;
    public float idleRotationSpeed;
    public float pickupRangeDefault = 2;
    public float speed = 3;

    Vector3 origPosition;
    public TrailRenderer trailRenderer;

    public bool playCoinPickupSound;
    public GameObject emitterPrefab;
    public AnimationCurve distanceToWiggleMultiplier;

    SphereCollider col;

    private void Awake()
    {
        // Only classic coins add to the level's total.
        if (type == CoinType.classic)
        {
            CoinManager.ReportCoinExists(this);
        }
    }

    /// <summary>
    /// Counts the coin as collected without the flight, the event or the stat update.
    /// </summary>
    void OnDestroyFromSaveSystem()
    {
        CoinManager.SetCoinPickup();
    }

    void Start()
    {
        origPosition = transform.localPosition;
        // OnLevelWasLoaded may already have filled the offsets before Start.
        if (loopingOffsets == null || loopingOffsets.Length < 1)
        {
            SetLoopingOffsets();
        }
        col = gameObject.AddComponent<SphereCollider>();
        // With the default of 2, the sphere radius is 1 while GetPickupRange allows 3, so an
        // entering head is normally within range.
        col.radius = pickupRangeDefault - 1;
        col.isTrigger = true;
        if (idleRotationSpeed > float.Epsilon)
        {
            StartCoroutine(IdleMovement());
        }
    }

    public void EnableCoin()
    {
        isPickupAble = true;
        StartCoroutine(ScaleUp(Vector3.one));
    }

    public void DisableCoin()
    {
        isPickupAble = false;
    }

    IEnumerator ScaleUp(Vector3 targetScale)
    {
        Vector3 startScale = transform.localScale;
        if (startScale == targetScale) { yield break; }
        float t = 0;
        float time = 0.4f; //HARD CODE

        while (t < time)
        {
            transform.localScale = Vector3.Lerp(startScale, targetScale, t / time);
            t += Time.deltaTime;
            yield return null;
        }
        transform.localScale = targetScale;
    }

    float GetPickupRange()
    {
        // Reads the collider stored by the latest trigger callback. For a vehicle every offset
        // passes, so index 0 is chosen.
        if (other.tag == "Vehicle")
        {
            return float.MaxValue;
        }
        return pickupRangeDefault + 1;
    }

    private void OnLevelWasLoaded(int level)
    {
        SetLoopingOffsets();
    }

    public event System.Action<Coin> onPickedUp;

    private void SetLoopingOffsets()
    {
        var loopSize = LoopCube.CurrentSize;
        // Coins on this layer test only their unshifted position.
        if (gameObject.layer == LayerMask.NameToLayer("IgnoreAdditionalColliders"))
        {
            loopingOffsets = new Vector3[] {
                new Vector3(0,0,0)
                };
        }
        else
        {
            loopingOffsets = new Vector3[] {
                new Vector3(0,0,0),
                new Vector3(loopSize.x,0,0),
                new Vector3(-loopSize.x,0,0),
                new Vector3(0,loopSize.y,0),
                new Vector3(0,-loopSize.y,0),
                new Vector3(0,0,loopSize.z),
                new Vector3(0,0,-loopSize.z)
                
                };
        }
    }

    int GetLoopingOffset()
    {
        // Returns the first offset that puts the coin within range of the head, or -1. Example
        // with loop x 20: coin at x 19, head at x -0.5, offset -20 gives 0.5 < 3, so index 2.
        Vector3 playerPos = HandsHeadMaster.GetHeadPosition();
        for (int i = 0; i < loopingOffsets.Length; i++)
        {
            if ((transform.position - playerPos + loopingOffsets[i]).magnitude < GetPickupRange())
            {
                return i;
            }
        }
        return -1;
    }

    private Vector3[] loopingOffsets;

    void CheckIsInRange(int loopingIndex)
    {
        if (isPickupAble)
        {
            PickUpToHead(loopingIndex);
        }
        else
        {
            // Shifts the coin from its original local position along the head-to-coin direction by
            // range minus distance.
            float attractionDistance = GetPickupRange() - (transform.position - HandsHeadMaster.GetHeadPosition()).magnitude;
            transform.localPosition = origPosition + (transform.position - HandsHeadMaster.GetHeadPosition()).normalized * attractionDistance;
        }
    }

    public void PickUpToHead(int loopingIndex)
    {
        // Jumping by the matched offset brings the coin into the same copy of space as the head
        // before it flies.
        transform.position += loopingOffsets[loopingIndex];
        trailRenderer.enabled = true;
        // Parenting to the hands/head rig makes the coin follow it during the flight.
        transform.parent = HandsHeadMaster.currentHandsHeadMaster.transform;
        isPickedUp = true;
        StartCoroutine(MoveToHead());
    }

    public void PickupToSuit()
    {
        trailRenderer.enabled = true;
        transform.parent = HandsHeadMaster.currentHandsHeadMaster.transform.parent;
        isPickedUp = true;
        StartCoroutine(MoveToSuit());
    }

    private void OnDrawGizmosSelected()
    {
    }

    IEnumerator MoveToHead()
    {
        float t = 0;
        float time = 1;

        var startScale = transform.localScale;
        float startWidth = trailRenderer.startWidth;

        if (playCoinPickupSound == true)
        {
            Instantiate(emitterPrefab, transform);
        }

        while (t < time)
        {
            // With speed 3 the loop ends after about a third of a second. Lerping from the current
            // position eases in, and scale hits zero once t/time reaches 0.25 because Lerp clamps.
            t += Time.deltaTime * speed;
            transform.position = Vector3.Lerp(transform.position, HandsHeadMaster.GetHeadPosition(), t / time);
            transform.localScale = Vector3.Lerp(startScale, Vector3.zero, (t / time) * 4);
            transform.up = HandsHeadMaster.GetHeadPosition() - transform.position;
            if (trailRenderer != null)
            {
                trailRenderer.startWidth = Mathf.Lerp(startWidth, 0, (t / time));
            }
            yield return null;
        }

        if (type == CoinType.classic)
        {
            CoinManager.ReportCoinPickup(this);
        }
        onPickedUp?.Invoke(this);
        // The one-second wait keeps the shrunken coin, and any emitter parented to it, alive
        // before destruction.
        yield return new WaitForSeconds(1);
        GameObject.Destroy(gameObject);
    }

    IEnumerator MoveToSuit()
    {
        float t = 0;
        float time = 1; //HARD CODE
        var startScale = transform.localScale;
        float startWidth = trailRenderer.startWidth;

        if (playCoinPickupSound == true)
        {
            Instantiate(emitterPrefab, transform);
        }

        while (t < time)
        {
            t += Time.deltaTime * speed;

            // The parent here is the rig's parent, set in PickupToSuit.
            transform.position = Vector3.Lerp(transform.position, transform.parent.position, t / time);
            transform.localScale = Vector3.Lerp(startScale, Vector3.zero, (t / time) * 4);

            if (trailRenderer != null)
            {
                trailRenderer.startWidth = Mathf.Lerp(startWidth, 0, (t / time));
            }
            yield return null;
        }

        if (type == CoinType.classic)
        {
            CoinManager.ReportCoinPickup(this);
        }
        onPickedUp?.Invoke(this);
        yield return new WaitForSeconds(1);
        GameObject.Destroy(gameObject);
    }

    IEnumerator IdleMovement()
    {
        // Ends once the component is disabled.
        while (enabled)
        {
            transform.Rotate(Vector3.up, idleRotationSpeed);
            yield return null;
        }
    }

    Collider other;
    private void OnTriggerEnter(Collider otherCol)
    {
        // Stored so GetPickupRange can check the tag.
        other = otherCol;
        if (other.transform.tag == "Player" ||
            other.transform.tag == "Head" ||
            other.transform.tag == "Vehicle")
        {
            // Stops OnTriggerStay repeats from starting a second flight.
            if (isPickedUp)
            {
                return;
            }

            if (isPickupAble)
            {
                // In free head mode the body collects the coin into the suit, skipping the offset
                // test.
                if (HandsHeadMaster.CurrentHeadMode == HeadMode.free && other.transform.tag == "Player")
                {
                    PickupToSuit();
                    return;
                }

                var loopingIndex = GetLoopingOffset();
                if (loopingIndex != -1)
                {
                    CheckIsInRange(loopingIndex);
                }
                else
                {
                    Debug.LogError("Offset index bad on " + transform.name);
                }
            }
        }
    }

    private void OnTriggerStay(Collider other)
    {
        // Forwarding stay to enter collects a coin that becomes pickupable while already
        // overlapped.
        OnTriggerEnter(other);
    }
}
