/*
 * Each frame reads the loop position from a sibling LoopEmitter. It takes the signed angle, around
 * the player's up axis, between the player's facing and the direction to that position, and maps
 * it through a curve to a pan value.
 */
using System.Collections.Generic;
using UnityEngine;

public class MusicSpeaker : MonoBehaviour
{
    public static List<MusicSpeaker> speakers;
    PlayerController c;
    float distToPlayer;
    LoopEmitter loopEmitter;

    public Vector3 speakerLoopPosition;
    public AnimationCurve angleToPan;
    public float pan;
    public float loopDistance;

    void Start()
    {
        c = FindObjectOfType<PlayerController>();
        loopEmitter = GetComponent<LoopEmitter>();
    }


    // Update is called once per frame
    void Update()
    {
        speakerLoopPosition = loopEmitter.GetLoopPosition();
        loopDistance = loopEmitter.GetLoopDistanceParameter();

        pan = angleToPan.Evaluate(Vector3.SignedAngle(c.orientation.forward, speakerLoopPosition - c.orientation.transform.position, c.orientation.transform.up));

        // MusicPan is a global Studio parameter, so with several speakers, the one updated last in
        // a frame sets the value.
        FMODUnity.RuntimeManager.StudioSystem.setParameterByName("MusicPan", pan);
    }

    private void OnDrawGizmos()
    {
        Gizmos.DrawWireSphere(speakerLoopPosition, 2);
    }
}
