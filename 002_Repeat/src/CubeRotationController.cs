/*
 * Turns an object toward random rotations while a speaking flag is set, and eases it back to no
 * rotation afterwards. Subtitle show and hide events set and clear the flag, and Update also
 * starts the motion when speaking is switched on from elsewhere. Each start stops the previous
 * coroutine, so one runs at a time.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;

public class CubeRotationController : MonoBehaviour
{
    public bool speaking = false;
    /// <summary>
    /// Holds speaking as it was in the last Update, which lets Update detect a change from false to
    /// true.
    /// </summary>
    bool remSpeaking;
    Coroutine speakingRoutine;
    public float speeed = 1;
    // Start is called before the first frame update
    public CubeCanvasMaster canvasMaster;
    void Start()
    {
        canvasMaster.onSubtitlesHidden.AddListener(SpeakingEnded);
        canvasMaster.onSubtitlesShown.AddListener(SpeakingStarted);
    }

    // Update is called once per frame
    void Update()
    {
        if (!remSpeaking)
        {
            if (speaking)
            {
                SpeakingStarted();
            }
        }

        remSpeaking = speaking;
    }
    public void SpeakingStarted()
    {
        speaking = true;
        // Setting this keeps the next Update from starting the coroutine a second time.
        remSpeaking = true;
        if (speakingRoutine != null)
        {
            StopCoroutine(speakingRoutine);
        }
        speakingRoutine = StartCoroutine(SpeakingCoroutine());
    }
    public void SpeakingEnded()
    {
        speaking = false;
    }
    IEnumerator SpeakingCoroutine()
    {
        float x = 0, y = 0, z = 0;
        float t = 0;
        float tX = 0, tY = 0, tZ = 0;
        // The integer overload of Random.Range excludes its maximum, so each target moves by a
        // whole number of degrees from -360 to 359.
        tX += Random.Range(-360, 360);
        tY += Random.Range(-360, 360);
        tZ += Random.Range(-360, 360);
        float speedX = Random.Range(15, 20);
        float speedY = Random.Range(15, 20);
        float speedZ = Random.Range(15, 20);
        float timeX = Random.Range(0.5f, 2);
        float timeY = Random.Range(0.5f, 2);
        float timeZ = Random.Range(0.5f, 2);
        float minTime = 0.2f;
        while (speaking)
        {
            t += Time.deltaTime;
            // When t passes an axis's deadline, that axis draws a new deadline 0.5 to 2 seconds
            // ahead and a new target offset, so the three axes retarget independently.
            if (t > timeX)
            {
                timeX = t + Random.Range(0.5f, 2);
                tX += Random.Range(-360, 360);
                speedX = Mathf.Clamp(Random.Range(5, 20) / speeed, minTime, 10000);
            }
            if (t > timeY)
            {
                timeY = t + Random.Range(0.5f, 2);
                tY += Random.Range(-360, 360);
                speedY = Mathf.Clamp(Random.Range(5, 20) / speeed, minTime, 10000);
            }
            if (t > timeZ)
            {
                timeZ = t + Random.Range(0.5f, 2);
                tZ += Random.Range(-360, 360);
                speedZ = Mathf.Clamp(Random.Range(5, 20) / speeed, minTime, 10000);
            }
            // After a retarget, timeX lies ahead of t, so t/timeX stays at or below 1 and x moves
            // a curve-weighted fraction toward its target.
            x = Mathf.Lerp(x, tX, UtilityCurves.GetSmoothCurve().Evaluate(t / timeX));
            y = Mathf.Lerp(y, tY, UtilityCurves.GetSmoothCurve().Evaluate(t / timeY));
            z = Mathf.Lerp(z, tZ, UtilityCurves.GetSmoothCurve().Evaluate(t / timeZ));

            // The rotation follows the moving target by only deltaTime×0.1×speeed per frame, which
            // smooths the jumps in x, y and z.
            transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.Euler(x, y, z), Time.deltaTime * 0.1f * speeed);
            yield return null;
        }
        x = y = z = t = 0;
        float time = 1;
        // Over one second, the rotation slerps toward identity by a growing curve fraction, and
        // the line after the loop snaps it there.
        while(t < time){
            transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.Euler(0,0,0), UtilityCurves.GetSmoothCurve().Evaluate(t/time));
            t += Time.deltaTime;
            yield return null;
        }
        transform.rotation = Quaternion.Euler(0,0,0);
        speaking = false;
    }
}
