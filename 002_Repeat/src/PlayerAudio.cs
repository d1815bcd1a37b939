/*
 * Plays the player's sounds other than footsteps through FMOD. Start hooks one-shot sounds to
 * PlayerStates events and to static events from other systems, while Update keeps the continuous
 * loops (slides, floaty burst), the camera-to-head angle parameter and the head voice level
 * current every frame. Every head voice line built from an EventReference goes through
 * PlayHeadEvent, which keeps one current instance and decides whether a new line may interrupt it;
 * the chance and delay variants only gate or postpone that call. The head emitter's
 * ParentConstraint source 0 is moved to whichever object holds the head, and its position feeds
 * the angle parameter. Collisions arrive from PlayerAudioCollisionChecker through OnCollision, and
 * drops are handed to PlayerAudioFootsteps.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Animations;
using FMODUnity;
using FMOD;
using FMOD.Studio;
using UnityEngine.Events;
using System;
using SaveLoadSystem;
using Debug = UnityEngine.Debug;
using Random = UnityEngine.Random;
using SplineMesh;


/*This script handles the audio related to the player except for footsteps, which has its own script.
 */
public class PlayerAudio : MonoBehaviour
{
    private static PlayerAudio instance;
    
    /// <summary>
    /// Fraction of the controller's maxVerticalSpeed above which a collision counts as big; half of
    /// that value marks a medium one (see PlayCollisionSound).
    /// </summary>
    [RangeAttribute(0, 1)] public float velocityThreshold = 0.5f;
    public PlayerStates states;
    
    
    [Header("Wind whooshes")] public StudioEventEmitter windFly;
    [Header("SUIT")] [Space(40)] public BubbleSuit suit;

    /// <summary>
    /// Taken from the root object in Start; it supplies rigidbody velocity, the grounded flag and
    /// maxVerticalSpeed.
    /// </summary>
    private PlayerController controller;
    
    [Header("Footsteps and drops")] public PlayerAudioFootsteps footsteps;
    
    [Header("Inflate/deflate")] public StudioEventEmitter inflateEmitter;
    public StudioEventEmitter deflateEmitter;

    [Header("Butt slam")] public StudioEventEmitter buttslamEmitter;
    
    [Header("Floaty")] public StudioEventEmitter floatyLoopEmitter;
    public StudioEventEmitter floatyAlmostEmitter;
    public StudioEventEmitter floatyDepletedEmitter;

    [Header("Collisions")] public StudioEventEmitter collisionEmitter;

    public GameObject bounceOffPrefab;

    public StudioEventEmitter collisionBigEmitter;
    
    [Header("Death - suit puncture")] public StudioEventEmitter deathEmitter;
    
    [Header("Slides")] public StudioEventEmitter tubeDrrnEmitter;
    public StudioEventEmitter uRampScreechEmitter;
    public StudioEventEmitter planeSlideScreech;
    
    /// <summary>
    /// When sleeping, the throw, return, U-ramp and death-puncture head lines are skipped; fog,
    /// teleport, loop, bounce, coin and big-hit lines do not check it.
    /// </summary>
    [Header("HEAD"), Space(40)] public HeadAudioState headAudioState;
    public StudioEventEmitter headSFXemitter;
    /// <summary>
    /// Source 0 is retargeted to the thrown, returned or freed head object, and
    /// SetAngleCameraToHeadGlobalParameter reads it every frame, so a source must exist at index 0
    /// from the start.
    /// </summary>
    public ParentConstraint headSfxEmitterConstraint;
    /// <summary>
    /// The single head voice instance: PlayHeadEvent releases or replaces it, and the fog and
    /// U-ramp exit handlers stop it only while their own event is the current reference.
    /// </summary>
    private EventInstance currentHeadInstance;
    private EventReference currentHeadEventReference;
    /// <summary>
    /// Set per line by PlayHeadEvent; when false, any new head line requested while this one is
    /// starting or playing is dropped.
    /// </summary>
    private bool headEventCanBeStopped;

    /// <summary>
    /// First DSP of the head voice send bus, looked up lazily by GetHeadRms and reused once it has
    /// a handle.
    /// </summary>
    private DSP mixerHead;
    private float headRMS;
    private DSP_METERING_INFO meterInfo;
    
    [Header("Head Loop")]
    public EventReference loopTransitionOpenEvent;
    public EventReference loopTransitionCloseEvent;

    
    [Header("Head Bounce")]
    public EventReference headBounceEvent;
    /// <summary>
    /// These chances are percentages compared with Random.Range(0, 100), an integer from 0 to 99: 0
    /// never plays, 100 always does, and 30 passes on 30 of the 100 values.
    /// </summary>
    [Range(0, 100)]
    public float headBounceEventChance;
    
    
    [Header("Head Throwing")]
    public EventReference headThrowShoutEvent;

    [Range(0, 100)] 
    public float headThrowShoutEventChance;
    public EventReference headThrowReturnPromptEvent;

    [Range(0, 100)]
    public float headThrowReturnPromptEventChance;
    
    [Header("Head Coin eating")]
    public EventReference headCoinEatingEvent;
    [Range(0, 100)]
    public float headCoinEatingEventChance;
    /// <summary>
    /// Seconds that must pass after a coin line attempt before another pickup can try again.
    /// </summary>
    public float headCoinEatingEventCooldown = 3f;
    
    /// <summary>
    /// Grows by deltaTime in Update and starts at 0, so pickups during the first cooldown after
    /// load make no head sound.
    /// </summary>
    private float headCoinEatingEventCooldownTime;
    private float fogEnterLeaveCooldownTime;

    [Header("Fog")] 
    public EventReference fogEventReference;
    
    [Header("Uramp")]
    public EventReference headUrampSlideEvent;
    
    [Header("Death puncture")]
    public EventReference deathPunctureEvent;
    /// <summary>
    /// Same 0 to 100 percentage scale as the ranged chances above, though the inspector does not
    /// clamp it.
    /// </summary>
    public float deathPunctureEventChance;
    
    [Header("big hit")]
    public EventReference bigHitEvent;
    public float bigHitChance;
    
    [Header("Teleport used event")]
    public EventReference teleportUsed;
    
    public StudioEventEmitter headDribbleEmitter;
    
    [Header("Foam")]
    public StudioEventEmitter foamJumpUp;
    public StudioEventEmitter foamEntered;
    
    /// <summary>
    /// Static so other scripts can read it without a reference; Update refreshes it from the
    /// current head instance and counts STARTING as playing.
    /// </summary>
    private static bool isPlayingHeadEvent = false;
    public static bool IsPlayingHeadEvent
    {
        get => isPlayingHeadEvent;
    }

    public float HeadRMS => headRMS;

    /// <summary>
    /// Raised for every started head line and for every head throw, even when the throw shout
    /// itself is skipped.
    /// </summary>
    public static event Action OnAnyHeadSound;

    void Start()
    {
        // The same handler serves both pause and unpause because OnPause reads GameMaster.paused
        // to choose the direction.
        GameMaster.OnPause.AddListener(OnPause);
        GameMaster.OnUnpause.AddListener(OnPause);
        controller = transform.root.GetComponent<PlayerController>();
        states.OnDeathStart.AddListener(PlayDeathSound);
        
        // OnBounced gets two listeners: this one spawns the bounce-off sound object, and a later
        // one may add a head line.
        states.OnBounced.AddListener(OnBounced);
        
        states.OnLongDrop.AddListener(footsteps.PlayBigDrop);

        states.OnSmallDrop.AddListener(footsteps.PlaySmallDrop);

        states.OnWindForceStart.AddListener(() =>
        {
            windFly.Play();
        });

        states.OnBubbleSuitInflate.AddListener(() =>
        {
            inflateEmitter.Play();
        });
        // Deflating only stops the inflate sound.
        states.OnBubbleSuitDeflate.AddListener(() =>
        {
            inflateEmitter.Stop();
        });
        states.OnFloatyDepleted.AddListener(() =>
        {
            floatyDepletedEmitter.Play();
            Debug.Log("play depleted");
        });
        
        
        states.OnBigCollision.AddListener( () =>
            {
                collisionBigEmitter.Play();
            });
        // A second big-collision listener rolls bigHitChance for a head line, only while the head
        // is on the player, and marks it unstoppable so later head lines are dropped until it
        // ends.
        states.OnBigCollision.AddListener(() =>
        {
            if (HandsHeadMaster.CurrentHeadMode == HeadMode.atPlayer)
            {
                if (Random.Range(0, 100) < bigHitChance)
                {
                    PlayHeadEvent(bigHitEvent, false);
                }

            }
        });
        states.OnUsedTeleporter.AddListener(() =>
        {
            // Passing false means this line cannot be cut off by the next head line.
            PlayHeadEvent(teleportUsed, false);
        });
        states.OnFogEntered.AddListener(() =>
        {
            fogEnterLeaveCooldownTime = 0;
            PlayHeadEvent(fogEventReference);
        });
        states.OnFogLeft.AddListener(() =>
        {
            // Stopping only while the fog line is still current keeps the exit from cutting off a
            // different line that replaced it.
            if (currentHeadEventReference.Guid == fogEventReference.Guid)
            {
                currentHeadInstance.stop(STOP_MODE.ALLOWFADEOUT);
            }
        });
        states.OnHeadDribble.AddListener(() =>
        {
            headDribbleEmitter.Play();
        });
        
        states.OnJumpUp.AddListener(() =>
        {
            if (FoamBehaviour.IsPlayerColliding(out float _))
            {
                foamJumpUp.Play();
            }
        });
        states.OnFoamEntered.AddListener(() =>
        {
            foamEntered.Play();
        });

        

        CheckAndSetSlideVolume();
        
        LoopState.OnLoopStateChanged += OnLoopStateChanged;
        
        states.OnBounced.AddListener(() =>
        {
            if (HandsHeadMaster.CurrentHeadMode == HeadMode.atPlayer)
            {
                if (Random.Range(0, 100) < headBounceEventChance)
                {
                    Debug.Log("play head big drop");
                    PlayHeadEvent(headBounceEvent);
                }
            }
        });

        // The constraint is moved before the sleeping check, so the emitter follows the thrown
        // head even when no shout plays.
        states.OnHeadThrow.AddListener(throwable =>
        {
            OnAnyHeadSound?.Invoke();
            headSfxEmitterConstraint.SetSource(0, new ConstraintSource()
            {
                sourceTransform = throwable.transform,
                weight = 1f
            });
            if (headAudioState == HeadAudioState.sleeping)
            {
                return;
            }
            PlayHeadEventWithChance(headThrowShoutEvent, headThrowShoutEventChance);
        });

        states.OnHeadReturn.AddListener(headObj =>
        {
            headSfxEmitterConstraint.SetSource(0, new ConstraintSource()
            {
                sourceTransform = headObj.transform,
                weight = 1f
            });
            if (headAudioState == HeadAudioState.sleeping)
            {
                return;
            }
            PlayHeadEventWithChance(headThrowReturnPromptEvent, headThrowReturnPromptEventChance);
        });

        states.OnHeadFreed.AddListener(throwable =>
        {
            headSfxEmitterConstraint.SetSource(0, new ConstraintSource()
            {
                sourceTransform = throwable.transform,
                weight = 1f
            });
        });

        // Static event, removed again in OnDestroy.
        CoinManager.onCoinPickedUp += PlayCoinEvent;

        states.OnUrampEnter.AddListener(() =>
        {
            if (headAudioState != HeadAudioState.sleeping)
            {
                PlayHeadEvent(headUrampSlideEvent);
            }
        });

        states.OnUrampExit.AddListener(() =>
        {
            Debug.Log("Stop head uramp VO");
            // Same GUID check as for fog: only the U-ramp line itself is faded out on exit.
            if (currentHeadEventReference.Guid == headUrampSlideEvent.Guid)
            {
                currentHeadInstance.stop(STOP_MODE.ALLOWFADEOUT);
            }
        });
        
        // The sleeping check happens at death start, but the chance is rolled after the one-second
        // delay inside the coroutine.
        states.OnDeathStart.AddListener(() =>
        {
            if (headAudioState == HeadAudioState.sleeping)
            {
                return;
            }
            PlayHeadEventWithChanceAndDelay(deathPunctureEvent, deathPunctureEventChance,1f);
        });

        // A null slide master means the player is on no slide and is reported as leaving a tube; a
        // new slide reports a tube only when its setInTubeParameter flag is set.
        SlideMaster.onSlideMasterChange += newSlideMaster =>
        {
            if (newSlideMaster == null)
            {
                LevelAudio.currentLevelAudio.ReportTubeLeft();
            }
            else
            {
                if (SlideMaster.GetCurrentSlide().setInTubeParameter)
                {
                    LevelAudio.currentLevelAudio.ReportTubeEnter();
                }
            }
        };
        
        states.OnButtSlamStart.AddListener(() =>
        {
            buttslamEmitter.Play();
        });
        states.OnButtSlamEnd.AddListener(() =>
        {
            buttslamEmitter.Stop();
        });
        
        // Primes the lazy bus lookup so the first Update already has a metering DSP if the bus
        // exists.
        GetHeadRms();
    }

    /// <summary>
    /// Returns the head voice send level in dB. It takes the root mean square of the per-channel
    /// RMS values, multiplies by sqrt(2), converts with 20*log10, clamps the result to at most 10
    /// and returns -80 for silence. For example, two channels at 0.5 give sqrt((0.25+0.25)/2) =
    /// 0.5, and 0.5 times 1.414 is 0.707, about -3 dB.
    /// </summary>
    private float GetHeadRms()
    {
        // Until the handle exists the bus is looked up again on each call, so a missing bus logs
        // an error every frame and returns -80.
        if (!mixerHead.hasHandle())
        {
            Bus headSend = RuntimeManager.GetBus("bus:/Ambience+SFX/HeadVoiceSend");
            if (!headSend.isValid())
            {
                Debug.LogError(
                    "Voice send bus not found, maybe it was moved and path needs to be updated? \n Head rms metering will not work until this is solved");
                return -80;
            }

            ChannelGroup headSendChannelGroup;
            headSend.getChannelGroup(out headSendChannelGroup);
            headSendChannelGroup.getDSP(0, out mixerHead);
            // Metering is enabled on the DSP output only, and that is what getMeteringInfo fills
            // into meterInfo below.
            mixerHead.setMeteringEnabled(false, true);
        }

        mixerHead.getMeteringInfo(IntPtr.Zero, out meterInfo);

        float rms = 0;

        for (int i = 0; i < meterInfo.numchannels; i++)
        {
            rms += meterInfo.rmslevel[i] * meterInfo.rmslevel[i];
        }

        rms = Mathf.Sqrt(rms / meterInfo.numchannels);
        float rmsDB = rms > 0 ? 20 * Mathf.Log10(rms * Mathf.Sqrt(2f)) : -80f;

        if (rmsDB > 10)
        {
            rmsDB = 10;
        }

        return rmsDB;
    }

    private void OnDestroy()
    {
        LoopState.OnLoopStateChanged -= OnLoopStateChanged;
        CoinManager.onCoinPickedUp -= PlayCoinEvent;
    }

    /// <summary>
    /// Any selected loop direction plays the open transition, and a return to None plays the close
    /// transition.
    /// </summary>
    private void OnLoopStateChanged(SelectedLoop direction, Vector3 directionVector)
    {
        if (direction != SelectedLoop.None)
        {
            PlayHeadEvent(loopTransitionOpenEvent, true);
        }
        else
        {
            PlayHeadEvent(loopTransitionCloseEvent);
        }
    }
    void Update()
    {
        CheckAndSetSlideVolume();
        CheckFloatyLoop();
        SetAngleCameraToHeadGlobalParameter();
        headCoinEatingEventCooldownTime += Time.deltaTime;
        fogEnterLeaveCooldownTime += Time.deltaTime;
        
        headRMS = GetHeadRms();

        // An instance that was never created or has been released counts as not playing.
        if (currentHeadInstance.isValid())
        {
            PLAYBACK_STATE playbackState;
            currentHeadInstance.getPlaybackState(out playbackState);
            if (playbackState == PLAYBACK_STATE.PLAYING || playbackState == PLAYBACK_STATE.STARTING)
            {
                isPlayingHeadEvent = true;
            }
            else
            {
                isPlayingHeadEvent = false;
            }
        }
        else
        {
            isPlayingHeadEvent = false;
        }
        
        
    }

    /// <summary>
    /// Sets the global AngleCameraToHead parameter. The camera-to-head vector is flattened onto the
    /// camera's horizontal plane and measured from camera forward around the player's up axis,
    /// giving roughly +90 for a head to the camera's right, -90 to its left and 180 behind.
    /// </summary>
    void SetAngleCameraToHeadGlobalParameter()
    {
        if (Camera.main != null)
        {
            Vector3 projectThis =
                Vector3.ProjectOnPlane(
                    headSfxEmitterConstraint.GetSource(0).sourceTransform.position -
                    Camera.main.transform.position, Camera.main.transform.up);
            float headToCameraAngle =
                Vector3.SignedAngle(Camera.main.transform.forward, projectThis, transform.up);
            RuntimeManager.StudioSystem.setParameterByName("AngleCameraToHead", headToCameraAngle);
        }
    }

    /// <summary>
    /// Pauses or resumes only the inflate and deflate emitters, and only those currently playing.
    /// </summary>
    void OnPause()
    {
        if (GameMaster.paused)
        {
            if (deflateEmitter.IsPlaying())
            {
                deflateEmitter.EventInstance.setPaused(true);
            }

            if (inflateEmitter.IsPlaying())
            {
                inflateEmitter.EventInstance.setPaused(true);
            }
        }
        else
        {
            if (deflateEmitter.IsPlaying())
            {
                deflateEmitter.EventInstance.setPaused(false);
            }

            if (inflateEmitter.IsPlaying())
            {
                inflateEmitter.EventInstance.setPaused(false);
            }
        }
    }

    /// <summary>
    /// Waits delay seconds and then rolls the chance. The coroutine runs on this component, so
    /// deactivating its GameObject or destroying it drops the pending line.
    /// </summary>
    public void PlayHeadEventWithChanceAndDelay(EventReference reference, float chance, float delay, bool canBeStopped = true)
    {
        StartCoroutine(DelayCoroutine(reference, chance, delay, canBeStopped));
    }

    IEnumerator DelayCoroutine(EventReference reference, float chance, float delay, bool canBeStopped = true)
    {
        yield return new WaitForSeconds(delay);
        PlayHeadEventWithChance(reference, chance, canBeStopped);
    }

    private void PlayHeadEventWithChance(EventReference reference, float chance, bool canBeStopped = true)
    {
        if (Random.Range(0, 100) < chance)
        {
            PlayHeadEvent(reference, canBeStopped);
        }
    }

    /// <summary>
    /// Public form of the chance gate; the default of 100 always passes because Random.Range(0,
    /// 100) never returns 100.
    /// </summary>
    public void PlayHeadEventReference(EventReference reference, float chance = 100, bool canBeStopped = true )
    {
        if (Random.Range(0, 100) < chance)
        {
            PlayHeadEvent(reference, canBeStopped);
        }
    }
    
    /// <summary>
    /// Keeps at most one head line. If the current line is starting or playing, it is stopped
    /// immediately and released when it was marked stoppable; otherwise the new request is dropped.
    /// A current line that has finished is only released. The new instance is attached to the head
    /// emitter's transform so it follows the head, then started, and OnAnyHeadSound is raised.
    /// </summary>
    public void PlayHeadEvent(EventReference reference, bool canBeStopped = true)
    {
        if (currentHeadInstance.isValid())
        {
            PLAYBACK_STATE playbackState;
            currentHeadInstance.getPlaybackState(out playbackState);
            if (playbackState == PLAYBACK_STATE.PLAYING || playbackState == PLAYBACK_STATE.STARTING)
            {
                if (headEventCanBeStopped)
                {
                    currentHeadInstance.stop(STOP_MODE.IMMEDIATE);
                    currentHeadInstance.release();
                }
                else
                {
                    return;
                }
            }
            else
            {
                currentHeadInstance.release();
            }
        }
        // Stored so the fog and U-ramp exit handlers can tell by GUID whether their line is still
        // the current one.
        currentHeadEventReference = reference;
        currentHeadInstance = RuntimeManager.CreateInstance(reference);
        RuntimeManager.AttachInstanceToGameObject(currentHeadInstance, transform: headSFXemitter.transform);
        headEventCanBeStopped = canBeStopped;
        currentHeadInstance.start();
        OnAnyHeadSound?.Invoke();
    }

    /// <summary>
    /// Unlike the static IsPlayingHeadEvent, this counts only PLAYING, not STARTING.
    /// </summary>
    public bool IsHeadEventPlaying()
    {
        currentHeadInstance.getPlaybackState(out var playbackState);
        if (currentHeadInstance.isValid() && playbackState == PLAYBACK_STATE.PLAYING)
        {
            return true;
        }
        return false;
    }
    
    /// <summary>
    /// The cooldown resets on any pickup after it expires, even when the head is away or the chance
    /// fails. With a 3 s cooldown, a pickup at 3.5 s passes and resets the timer, one at 5 s (timer
    /// 1.5) is ignored, and one at 7 s (timer 3.5) passes again.
    /// </summary>
    void PlayCoinEvent(Coin c)
    {
        if (headCoinEatingEventCooldownTime > headCoinEatingEventCooldown)
        {
            headCoinEatingEventCooldownTime = 0;
            if (HandsHeadMaster.CurrentHeadMode == HeadMode.atPlayer)
            {
                PlayHeadEventWithChance(headCoinEatingEvent, headCoinEatingEventChance);
            }
        }
    }
    
    /// <summary>
    /// While the floaty bursts, the loop starts on the first frame and receives the suit's
    /// FloatyInflatedAmount from the next frame on; otherwise it is stopped.
    /// </summary>
    private void CheckFloatyLoop()
    {
        if (states.burstingFloaty)
        {
            if (!floatyLoopEmitter.IsPlaying())
            {
                floatyLoopEmitter.Play();
                return;
            }
            
            floatyLoopEmitter.SetParameter("FloatyInflatedAmount", suit.floatyInflatedAmount);
        }
        else
        {
            if (floatyLoopEmitter.IsPlaying())
            {
                floatyLoopEmitter.Stop();
            }
        }
    }
    
    /// <summary>
    /// Spawns a bounce-off object at the player's position and rotation and gives it the current
    /// rigidbody velocity; PlayerAudioBounceOff plays the sound from there.
    /// </summary>
    void OnBounced()
    {
        Debug.Log("OnBounced");
        var vel = controller.GetRigidbody().velocity;
        var obj = Instantiate(bounceOffPrefab, transform.position, transform.rotation);
        var boom = obj.GetComponent<PlayerAudioBounceOff>();
        boom.SetVelocityAndPlay(vel);
    }

    void PlayDeathSound()
    {
        deathEmitter.Play();
    }

    /// <summary>
    /// Contacts with the head and with SlideTraverse-layer objects make no sound. When grounded,
    /// only contacts higher than one unit below the controller's origin in its local space make a
    /// sound, which filters out contacts at the feet; when airborne, every contact does. Only the
    /// first contact point is checked.
    /// </summary>
    public void OnCollision(Collision col)
    {
        if (col.transform.tag == "Head" || col.gameObject.layer == (int) SaveSystem.LayerMasks.SlideTraverse)
        {
            return;
        }
        float contactLocalY = controller.transform.InverseTransformPoint(col.contacts[0].point).y;
        if (controller.flags.HasFlag(PlayerController.Flags.Grounded))
        {
            if (contactLocalY > -1)
            {
                PlayCollisionSound(col.relativeVelocity);
            }
        }
        else
        {
            PlayCollisionSound(col.relativeVelocity);
        }
        
    }

    void PlayCollisionSound(Vector3 relativeVelocity)
    {
        // For example, with maxVerticalSpeed 20 and velocityThreshold 0.5, big means above 10 and
        // medium above 5, so a relative speed of 7 sets Strength to 0.5.
        bool mediumCollision = relativeVelocity.magnitude > (controller.maxVerticalSpeed * velocityThreshold) * 0.5f;
        bool bigCollision = relativeVelocity.magnitude > (controller.maxVerticalSpeed * velocityThreshold);

        // Play comes first so that Strength is set on the instance this call starts.
        collisionEmitter.Play();
        if (mediumCollision)
        {
            if (bigCollision)
            {
                collisionEmitter.EventInstance.setParameterByName("Strength", 1);
            }
            else
            {
                collisionEmitter.EventInstance.setParameterByName("Strength", 0.5f);
            }
        }
        else
        {
            collisionEmitter.EventInstance.setParameterByName("Strength", 0);
        }
    }

    /// <summary>
    /// While the player touches a slide and the game is not paused, starts the emitter for the
    /// current slide type and feeds it the rigidbody speed. Otherwise all three slide emitters
    /// stop. Emitters of other slide types are not stopped while contact continues. The tube sound
    /// also needs its emitter to be enabled.
    /// </summary>
    void CheckAndSetSlideVolume()
    {
        if (SlideMaster.ContainsPlayerWithContact() && !GameMaster.paused)
        {
            SlideType slideType = SlideMaster.GetCurrentSlide().slideType;
            //tube
            if (slideType == SlideType.tube)
            {
                if (!tubeDrrnEmitter.IsPlaying() && tubeDrrnEmitter.enabled)
                {
                    tubeDrrnEmitter.Play();
                }
                tubeDrrnEmitter.SetParameter("SlideVelocity", controller.GetRigidbody().velocity.magnitude);
            }
            //plane
            if (slideType == SlideType.plane)
            {
                if (!planeSlideScreech.IsPlaying())
                {
                    planeSlideScreech.Play();
                }
                planeSlideScreech.SetParameter("slideSpeed", controller.GetRigidbody().velocity.magnitude);
            }
            //uramp
            if (SlideMaster.GetCurrentSlide().slideType == SlideType.uRamp)
            {
                if (!uRampScreechEmitter.IsPlaying())
                {
                    uRampScreechEmitter.Play();
                }
                uRampScreechEmitter.SetParameter("urampSpeed", controller.GetRigidbody().velocity.magnitude);
                return;
            }
        }
        else
        {
            if (tubeDrrnEmitter.IsPlaying())
            {
                tubeDrrnEmitter.Stop();
            }

            if (uRampScreechEmitter.IsPlaying())
            {
                uRampScreechEmitter.Stop();
            }

            if (planeSlideScreech.IsPlaying())
            {
                planeSlideScreech.Stop();
            }
        }

    }
}
