/*
 * Plays the emitter on each collision and sets its "BallHitStrength" parameter from the impact
 * speed.
 */
using FMODUnity;
using UnityEngine;

public class WreckingBallAudio : MonoBehaviour
{
    public StudioEventEmitter emitter;

    void Start()
    {
        
    }

    void Update()
    {
        
    }

    public void PlayCollision(Collision collision)
    {
        // Relative speed over 10, clamped to 0..1: a speed of 4 gives 0.4, and 10 or more gives 1.
        float collSound = Mathf.Clamp(collision.relativeVelocity.magnitude / 10, 0, 1);

        Debug.Log("Wrecking ball impact strength: " + collSound);

        emitter.Play();

        emitter.SetParameter("BallHitStrength", collSound);
    }

    private void OnCollisionEnter(Collision collision)
    {
        PlayCollision(collision);
    }
}
