/*
 * Starts the emitter when the player enters any PlayerForceVolume and stops it on exit, through
 * that class's static events.
 */
using UnityEngine;

public class L6forceVolumeAudioManager : MonoBehaviour
{
    public FMODUnity.StudioEventEmitter emitter;

    void Start()
    {
        PlayerForceVolume.onPlayerForceVolumeEntered += Play;
        PlayerForceVolume.onPlayerForceVolumeExited += Stop;
    }

    private void OnDestroy()
    {
        // Static events outlive this object, so the handlers are removed here to avoid calls into
        // a destroyed component.
        PlayerForceVolume.onPlayerForceVolumeEntered -= Play;
        PlayerForceVolume.onPlayerForceVolumeExited -= Stop;
    }

    void Play()
    {
        emitter.Play();
    }

    void Stop()
    {
        emitter.Stop();
    }
}
