/*
 * A one-shot bounce sound: Update destroys the GameObject as soon as its emitter is not playing.
 */
using FMODUnity;
using UnityEngine;

public class PlayerAudioBounceOff : MonoBehaviour
{
    public StudioEventEmitter emitter;
    public AnimationCurve velocityToVolume;

    // Update is called once per frame
    void Update()
    {
        if(!emitter.IsPlaying())
        {
            Destroy(gameObject);
        }
    }

    /// <summary>
    /// Must be called before the first Update, or the object is destroyed at once. The volume comes
    /// from speed through the velocityToVolume curve.
    /// </summary>
    internal void SetVelocityAndPlay(Vector3 velocity)
    {
        emitter.Play();
        float volume = velocityToVolume.Evaluate(velocity.magnitude);
        emitter.EventInstance.setParameterByName("BounceOffVolume", volume);
    }
}
