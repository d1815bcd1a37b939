/*
 * Steps three cube objects through a fixed sequence of rotations, one step each time Space is
 * pressed while the game is paused. Rotate picks the step from progress, starts one or two
 * RotateCoroutine runs and then advances progress. Each coroutine eases its cube's local rotation
 * to the target over three seconds, then clears the rotating flag and calls RotationFinished.
 * While rotating is set, further presses are ignored.
 */
using System.Collections;
using Unity.Burst.CompilerServices;
using UnityEngine;

public class MapRotator : MonoBehaviour
{
    public GameObject FirstCube;
    public GameObject SecondCube;
    public GameObject ThirdCube;

    /// <summary>
    /// Set by Rotate and cleared at the end of RotateCoroutine, so a press during an animation does
    /// nothing.
    /// </summary>
    private bool rotating = false;

    /// <summary>
    /// Selects the step in Rotate's switch, from 0 to 6, and rises by one per accepted press.
    /// </summary>
    private int progress = 0;

    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        // GetKeyDown is true only on the frame the key goes down, so holding Space triggers one
        // step.
        if (GameMaster.paused && Input.GetKeyDown(KeyCode.Space))
        {
            Rotate();
        }
    }

    private void Rotate()
    {
        if (rotating)
        {
            return;
        }

        rotating = true;

        Debug.Log("MAP progress: " + progress);

        // Each case gives target local Euler angles; progress values above 6 match no case, so no
        // coroutine starts.
        switch(progress)
        {
            //FIRST
            case 0:
                // Both coroutines run in parallel over the same three seconds, and the first to
                // end clears rotating.
                StartCoroutine(RotateCoroutine(new Vector3(-130, -180, 0), SecondCube));
                StartCoroutine(RotateCoroutine(new Vector3(30, 135, 70), ThirdCube));
                break;
            case 1:
                StartCoroutine(RotateCoroutine(new Vector3(45, -90, 20), SecondCube));
                break;
            case 2:
                StartCoroutine(RotateCoroutine(new Vector3(0, 0, 0), SecondCube));
                break;

            //SECOND
            case 3:
                StartCoroutine(RotateCoroutine(new Vector3(-75, 80, 0), FirstCube));
                StartCoroutine(RotateCoroutine(new Vector3(30, 135, 70), ThirdCube));
                break;
            case 4:
                StartCoroutine(RotateCoroutine(new Vector3(30, -45, 0), FirstCube));
                break;
            case 5:
                StartCoroutine(RotateCoroutine(new Vector3(0, 90, 0), FirstCube));
                break;

            //THIRD
            case 6:
                StartCoroutine(RotateCoroutine(new Vector3(0, 0, 0), ThirdCube));
                break;
        }

        // Incremented after the step is chosen, so the next accepted press runs the following
        // case.
        progress += 1;
    }

    private IEnumerator RotateCoroutine(Vector3 angles, GameObject objToRotate)
    {
        // An angle of (0, 0, 0) gives the identity rotation, returning the cube to its unrotated
        // local orientation.
        Quaternion targetRot = Quaternion.Euler(angles);
        Quaternion startRot = objToRotate.transform.localRotation;

        float t = 0f;
        float time = 3f;

        while (t < time)
        {
            // t / time runs from 0 to 1 over three seconds; at t = 1.5 the curve is evaluated at
            // 0.5 and its value is the slerp fraction.
            objToRotate.transform.localRotation = Quaternion.Slerp(startRot, targetRot, UtilityCurves.GetSmoothCurve().Evaluate(t / time));
            t += Time.deltaTime;
            yield return null;
        }
        // The loop exits before applying fraction 1, so the rotation is set exactly to the target
        // here.
        objToRotate.transform.localRotation = targetRot;
        rotating = false;

        RotationFinished();
    }

    private void RotationFinished()
    {
        MapConnection[] eventsCall = FindObjectsOfType<MapConnection>();

        foreach (var c in eventsCall)
        {
        }
    }
}
