/*
 * Kills the player when the bubble suit stays over-inflated, or the player stays grounded, for too
 * long. Update drives a warning sound, a camera effect and a timer. After 1.5 seconds,
 * DeathCoroutine pauses the watcher, plays the death, waits 3 seconds, returns the player to a
 * checkpoint and restores control.
 */
using FMOD;
using FMODUnity;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SpeedDeathWatcher : MonoBehaviour
{
    public bool isActive;
    public bool exploding;
    public BubbleSuit suit;
    public PlayerStates states;
    public bool inSlideVolume;
    public bool maxInflated;
    public float timer;

    public FMODUnity.StudioEventEmitter overInflateEmitter;

    /// <summary>
    /// True while the over-inflation camera effect started here is running, so it is started and
    /// stopped only on transitions.
    /// </summary>
    bool fxInProgress;

    void Start()
    {
        isActive = true;
    }

    void Update()
    {
        if (isActive)
        {
            // The warning sound plays once inflation passes 30 percent of the maximum, for example
            // above 3 with a maximum of 10, or whenever the player is grounded.
            if (suit.basicInflationAmount > suit.maxInflationFromBasic * 0.3f || GameMaster.currentController.flags.HasFlag(PlayerController.Flags.Grounded))
            {
                if (!overInflateEmitter.IsPlaying())
                    overInflateEmitter.Play();
            }
            else
            {
                if (overInflateEmitter.IsPlaying())
                    overInflateEmitter.Stop();
            }

            // Because && binds tighter than ||, being grounded alone meets this test even on a
            // slide. Otherwise the player must be off every slide with inflation within 1 of the
            // maximum, so 9 or more when the maximum is 10.
            if (!SlideMaster.ContainsPlayer() && suit.basicInflationAmount >= suit.maxInflationFromBasic - 1 || GameMaster.currentController.flags.HasFlag(PlayerController.Flags.Grounded))
            {
                if (!fxInProgress)
                {
                    CameraFX.StartEffect(CameraFxType.overInflation);
                    fxInProgress = true;
                }

                timer += Time.deltaTime;
                // The timer counts only while the condition holds without a break. The else branch
                // resets it, and exploding stops a second coroutine from starting.
                if (timer > 1.5f && !exploding)
                {
                    timer = 0;
                    exploding = true;
                    StartCoroutine(DeathCoroutine());
                }
            }
            else
            {
                if (fxInProgress)
                {
                    overInflateEmitter.Stop();
                    CameraFX.StopEffect(CameraFxType.overInflation);
                }

                fxInProgress = false;
                timer = 0;
            }
        }

    }

    /// <summary>
    /// Disabling the watcher mid-warning clears the camera effect and the sound.
    /// </summary>
    private void OnDisable()
    {
        CameraFX.StopEffect(CameraFxType.overInflation);
        overInflateEmitter.Stop();
    }

    IEnumerator DeathCoroutine()
    {
        // Clearing isActive first stops Update for the 3-second wait, and exploding is cleared
        // only after control is restored.
        isActive = false;

        states.ReportDeathStart();

        GameMaster.playerIsControllable = false;
        UiMaster.FadeOut(.01f);
        UiMaster.PlayDeathAnim(DeathType.dogLaser); //assuming its the laser since its overinflation
        overInflateEmitter.Stop();
        CameraFX.StopEffect(CameraFxType.overInflation);


        yield return new WaitForSeconds(3);
        Checkpoint.ReturnPlayerToCheckpoint();
        states.ReportDeathEnd();


        GameMaster.playerIsControllable = true;
        UiMaster.FadeIn(2);


        exploding = false;
        isActive = true;
    }
}
