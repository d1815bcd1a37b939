/*
 * Turns the filling machine's motion into sound and steers the level music by where the player
 * stands. The controller's start and stop events fire the one-shot start or stop sounds and switch
 * the wheel loops on or off. Each frame, the controller's normalized speeds are copied into the
 * engine, boom and wheel emitters, but only into those already playing. Each frame also measures
 * the distance and the horizontal angle from the listener to the music's closest speaker position
 * and passes both to every music track.
 */
using System.Collections.Generic;
using UnityEngine;
using FMODUnity;

public class FillingMachineAudioController : MonoBehaviour
{
    public FillingMachineController controller;

    [Header("Emitters")]
    public List<StudioEventEmitter> wheelEmitters;
    public StudioEventEmitter engineEmitter;
    public StudioEventEmitter startMovingEmitter;
    public StudioEventEmitter stopMovingEmitter;
    public StudioEventEmitter boomMovementEmitter;
    public StudioEventEmitter boomConnectEmitter;
    public StudioEventEmitter boomDisconnectEmitter;
    public LoopEmitter pumpEmitter;

    public MusicTrack[] musicTracks;
    public Transform sourcePosition;

    public Transform playerListener;
    public AnimationCurve angleToMusicPan;

    public LevelMusic levelMusic;
    /// <summary>
    /// Seven points: the machine's start position plus that position shifted one loop size along
    /// each world axis in both directions.
    /// </summary>
    List<Vector3> positions;

    private void Start()
    {
        controller.onMovingStart.AddListener(StartMovingAudio);
        controller.onMovingStop.AddListener(StopMovingAudio);

        // Reads the loop size once here, so later changes to it are not reflected in positions.
        var loopSize = LoopCube.CurrentSize;
        positions = new List<Vector3>()
        {
            transform.position + new Vector3(0f, 0f, 0f),
            transform.position + new Vector3(loopSize.x, 0f, 0f),
            transform.position + new Vector3(-loopSize.x, 0f, 0f),
            transform.position + new Vector3(0f, loopSize.y, 0f),
            transform.position + new Vector3(0f, -loopSize.y, 0f),
            transform.position + new Vector3(0f, 0f, loopSize.z),
            transform.position + new Vector3(0f, 0f, -loopSize.z),
        };
    }

    private void Update()
    {
        // Parameters go only to playing emitters; whether a stopped emitter keeps a value set now
        // is left to FMOD.
        if (engineEmitter.IsPlaying())
        {
            engineEmitter.SetParameter("FillingMachineSpeedNormalized", controller.currentNormalizedSpeed);
        }

        if (boomMovementEmitter.IsPlaying())
        {
            boomMovementEmitter.SetParameter("BoomMovementSpeedNormalized", controller.currentBoomSpeedNormalized);
        }

        foreach (var wheelEmitter in wheelEmitters)
        {
            if (wheelEmitter.IsPlaying())
            {
                wheelEmitter.SetParameter("FillingMachineSpeedNormalized", controller.currentNormalizedSpeed);
            }
        }

        var closestPosition = levelMusic.CurrentClosestSpeakerPosition;
        var distToMachine = (closestPosition - playerListener.transform.position).magnitude;
        // Both vectors are flattened onto the plane at right angles to gravity, and the sign is
        // taken around gravity itself. With gravity pointing down and the speaker straight to the
        // listener's right, the result is -90.
        var angle = Vector3.SignedAngle(Vector3.ProjectOnPlane(playerListener.forward, Physics.gravity),
            Vector3.ProjectOnPlane(closestPosition - playerListener.transform.position, Physics.gravity), Physics.gravity);
        // Negating makes the right-hand side positive, so the example above reads the curve at
        // +90. The result is then halved, so a curve value of 1 becomes a pan of 0.5.
        var musicPanFactor = angleToMusicPan.Evaluate(angle * -1f);
        musicPanFactor *= 0.5f;

        foreach (var mt in musicTracks)
        {
            mt.SetParameter("DistanceToMachine", distToMachine);
            mt.SetParameter("Pan", musicPanFactor);
        }
    }

    void StartMovingAudio()
    {
        startMovingEmitter.Play();
        foreach (var wheelEmitter in wheelEmitters)
        {
            wheelEmitter.Play();
        }
    }

    void StopMovingAudio()
    {
        stopMovingEmitter.Play();
        foreach (var wheelEmitter in wheelEmitters)
        {
            wheelEmitter.Stop();
        }
    }

    /// <summary>
    /// Pumping and boom movement take turns: starting one stops the other, and stopping pumping
    /// restarts the boom loop.
    /// </summary>
    void StartPumping()
    {
        boomMovementEmitter.Stop();
        pumpEmitter.Play();
    }

    void StopPumping()
    {
        boomMovementEmitter.Play();
        pumpEmitter.Stop();
    }
}
