/*
 * Keeps this object on objectToFollow's position every frame and rotates it toward one of four
 * preset Euler rotations. Turn maps only the four listed diagonal vectors to a rotation; any other
 * vector is ignored. A new turn stops the running one and starts from the current local rotation,
 * so interrupted turns continue without a jump.
 */
using System.Collections;
using UnityEngine;

public class GravitySkybox : MonoBehaviour
{
    public Transform objectToFollow;

    public Vector3 forwardBackRotation;
    public Vector3 leftRightRotation;
    public Vector3 backForwardRotation;
    public Vector3 rightLeftRotation;
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        transform.position = objectToFollow.transform.position;
    }
    
    public void Turn(Vector3 targetDir, float time) {
        if(targetDir == new Vector3(1,-1,0)) {
            StopAllCoroutines();
            StartCoroutine(TurnCoroutine(leftRightRotation, time));
        }
        if(targetDir == new Vector3(0,-1,1)) {
            StopAllCoroutines();
            StartCoroutine(TurnCoroutine(forwardBackRotation, time));
        }
        if(targetDir == new Vector3(-1,-1,0)) {
            StopAllCoroutines();
            StartCoroutine(TurnCoroutine(rightLeftRotation, time));
        }
        if(targetDir == new Vector3(0,-1,-1)) {
            StopAllCoroutines();
            StartCoroutine(TurnCoroutine(backForwardRotation, time));
        }
    }

    IEnumerator TurnCoroutine(Vector3 targetEulerRotation, float time) {
        Quaternion startRot = transform.localRotation;
        float t = 0;
        while(t < time) {
            // Progress is shaped by the shared smooth curve, so the turn eases in and out rather
            // than moving at constant speed.
            transform.localRotation = Quaternion.Slerp(startRot, Quaternion.Euler(targetEulerRotation), UtilityCurves.GetSmoothCurve().Evaluate(t / time));
            t += Time.deltaTime;
            yield return null;
        }
    }
}
