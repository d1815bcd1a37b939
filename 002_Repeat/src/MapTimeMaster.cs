/*
 * Rotates the map's four rings to advance map time. Awake creates the two static events and
 * subscribes AdvanceTime to onAdvanceTimeStart. Each advance turns the rings 45 degrees in
 * alternating directions over three seconds, with rotating true meanwhile and onAdvanceTimeEnded
 * fired when the final ring arrives. While the game is paused, the jump button starts an advance.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;

public class MapTimeMaster : MonoBehaviour
{
    public GameObject outerRing;
    public GameObject midRing;
    public GameObject innerRing;
    public GameObject finalRing;

    public static bool rotating { get; private set; }

    public static UnityEvent onAdvanceTimeStart;
    public static UnityEvent onAdvanceTimeEnded;

    int mapTime = 0;
    void Awake()
    {
        // Both events are created anew in each Awake, so listeners added to the previous event
        // objects are not carried over.
        onAdvanceTimeEnded = new UnityEvent();
        onAdvanceTimeStart = new UnityEvent();

        onAdvanceTimeStart.AddListener(AdvanceTime);

        rotating = false;
    }

    void Start()
    {

    }

    void Update()
    {
        if (GameMaster.paused)
        {
            // The !rotating check keeps a held button from starting another advance during an
            // animation.
            if (InputMaster.GetButton("jump") && !rotating)
            {
                Debug.Log("Debug map move");

                onAdvanceTimeStart.Invoke();
            }
        }
    }


    public GameObject GetRandomObj()
    {

        // Integer Random.Range excludes the upper bound, so rand is 1, 2 or 3.
        int rand = Random.Range(1, 4);

        switch (rand)
        {
            case 1:
                return midRing;
            case 2:
                return innerRing;
            case 3:
                return finalRing;
        }

        return outerRing;
    }

    void AdvanceTime()
    {
        // Counts the advances made.
        mapTime++;


        StartCoroutine(Rotate(outerRing, 45));
        StartCoroutine(Rotate(midRing, -45));
        StartCoroutine(Rotate(innerRing, 45));
        StartCoroutine(Rotate(finalRing, -45));
    }

    IEnumerator Rotate(GameObject obj, float angle)
    {
        // Shared by the four ring coroutines, which start on the same frame and last the same
        // time.
        rotating = true;

        var time = 3f;
        var t = 0f;
        var startRot = obj.transform.localRotation;

        // Rotating the transform once and reading back its local rotation gives the target. The
        // first loop pass sets startRot again before a frame is shown.
        obj.transform.Rotate(obj.transform.forward, angle, Space.World);

        var endRot = obj.transform.localRotation;

        while (t < time)
        {
            // t/time rises from 0 towards 1 over three seconds; 1.5 seconds in, the ring is
            // halfway.
            obj.transform.localRotation = Quaternion.Slerp(startRot, endRot, t / time);
            t += Time.deltaTime;
            yield return null;
        }

        // Snaps exactly onto the target, since the loop ends with the last fraction it set still
        // below 1.
        obj.transform.localRotation = Quaternion.Slerp(startRot, endRot, 1);

        // Only the finalRing coroutine fires the end event, so it fires once per advance.
        if (obj == finalRing)
            onAdvanceTimeEnded.Invoke();

        //Finished rotating
        yield return null;
        // rotating stays true for one more frame after the rings reach their targets.
        rotating = false;
    }

    IEnumerator RotateWhole()
    {
        var rotate = true;

        while (rotate)
        {
            transform.Rotate(transform.forward, Time.deltaTime);
            yield return null;
        }
    }

}
