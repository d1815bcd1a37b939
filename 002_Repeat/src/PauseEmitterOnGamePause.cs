/*
 * Pauses the FMOD event on this object while the game is paused and resumes it afterwards. The
 * paused flag records whether this component did the pausing, so unpausing only resumes an event
 * that was playing when the pause began.
 */
using FMODUnity;
using UnityEngine;

public class PauseEmitterOnGamePause : MonoBehaviour
{
    bool paused = false;
    StudioEventEmitter emitter;

    private void Start()
    {
        emitter = GetComponent<StudioEventEmitter>();

        GameMaster.OnPause.AddListener(GamePaused);
        GameMaster.OnUnpause.AddListener(GameUnpaused);
    }

    private void OnDestroy()
    {
        GameMaster.OnPause.RemoveListener(GamePaused);
        GameMaster.OnUnpause.RemoveListener(GameUnpaused);
    }

    private void GamePaused()
    {
        if (emitter.IsPlaying())
        {
            paused = true;
            emitter.EventInstance.setPaused(true);
        }
    }

    private void GameUnpaused()
    {
        if (paused)
        {
            emitter.EventInstance.setPaused(false);
            paused = false;
        }
    }
}
