/*
 * Places collected rings on a trophy and plays the achievement confetti sound. CatchRing animates
 * a ring into place, then fires onRingPlaced, plays the placement sound and wobbles it;
 * SetCollected snaps a ring there instantly.
 */
using System.Collections;
using FMODUnity;
using UnityEngine;
using UnityEngine.Events;

public class TrophyBase : MonoBehaviour
{
    [Header("Parameters")]
    [SerializeField] public Transform dogTargetPos;
    [SerializeField] public Transform trophyTargetPos;
    [SerializeField] public AnimationCurve landDrrrnRotationAnimCurve;
    [SerializeField] public StudioEventEmitter confettiBoomEmitter;
    [SerializeField] public StudioEventEmitter ringPlacementEmitter;
    /// <summary>
    /// Serialized, so a trophy can start completed and ReportAchievementCompleted then does
    /// nothing.
    /// </summary>
    [SerializeField] bool alreadyCompleted = false;
    [SerializeField] public GameObject vfxPrefab;

    [Header("Events")]
    [SerializeField] public UnityEvent onRingPlaced;


    public void ReportAchievementCompleted()
    {
        if (!alreadyCompleted)
        {
            alreadyCompleted = true;

            if (confettiBoomEmitter != null)
            {
                Debug.Log("confetti boom emitter is not null");
                confettiBoomEmitter.Play();
            }
            else
            {
                Debug.Log("VFX object  or confetti boom emitter is null, dont do anything or it will all crash");
            }
        }
    }

    public void SetCollected(GameObject ring)
    {
        ring.transform.parent = null;
        ring.transform.position = trophyTargetPos.transform.position;
        // Same pose as the animated placement: the target's Euler angles with 180 degrees added on
        // Z.
        ring.transform.rotation = Quaternion.Euler(trophyTargetPos.transform.rotation.eulerAngles + new Vector3(0f, 0f, 180));
    }

    public void CatchRing(GameObject ring)
    {
        // Detaching first keeps the parent's movement from disturbing the world-space animation.
        ring.transform.parent = null;
        StartCoroutine(PlaceRing(ring));
    }

    IEnumerator PlaceRing(GameObject ring)
    {
        Quaternion targetRot = Quaternion.Euler(trophyTargetPos.transform.rotation.eulerAngles + new Vector3(0f, 0f, 180));
        float t = 0;
        // Moves at 20 units per second and stops within 0.1, then snaps to the exact pose.
        while ((ring.transform.position - trophyTargetPos.transform.position).magnitude > 0.1f)
        {
            ring.transform.position = Vector3.MoveTowards(ring.transform.position, trophyTargetPos.transform.position, Time.deltaTime * 20f);
            ring.transform.rotation = Quaternion.Slerp(ring.transform.rotation, targetRot, Time.deltaTime * 12f);
            t += Time.deltaTime;
            yield return null;
        }
        ring.transform.position = trophyTargetPos.transform.position;
        ring.transform.rotation = targetRot;
        
        // Restarting at 0.2 keeps t * 60 above zero; the wobble peaks near 90 / 12 = 7.5 degrees
        // and decays to about 0.25 degrees by t = 6.
        t = 0.2f;
        onRingPlaced.Invoke();
        ringPlacementEmitter.Play();

        while (t < 6f)
        {
            ring.transform.rotation = targetRot * Quaternion.Euler(new Vector3(0f, 0f, Mathf.Sin(t * 40f) / (t * 60) * 90));
            t += Time.deltaTime;
            yield return null;
        }
    }
}
