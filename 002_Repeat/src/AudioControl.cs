/*
 * Drives the game's FMOD audio. It swaps snapshot emitters on loop-state changes and on pause or
 * unpause, pauses two mixer channel groups, and animates a global "LoopTransition" parameter.
 * Awake stores the instance in a static field so that static callers such as ReportNonoZoneEntered
 * can reach it. Start polls for both channel groups, hooks pause and menu-start events, optionally
 * plays menu music and selects the unlooped snapshot. Transition coroutines are kept in fields so
 * that a new request stops the running one before starting its own.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class AudioControl : MonoBehaviour {
  private bool playingForFirstTime = true;

  /// <summary>
  /// Set in Awake, so ReportNonoZoneEntered only works after an instance has awoken; if several
  /// instances exist, the last one to awake is used.
  /// </summary>
  private static AudioControl audioControl;

  public FMODUnity.StudioEventEmitter loopedSnapshot;
  public FMODUnity.StudioEventEmitter unLoopedSnapshot;
  public FMODUnity.StudioEventEmitter menuSnapshot;

  [Header("Loop transition")]
  public float loopTransitionPredelay = 0.2f;
  public float loopTransitionAttackTime = 0.15f;
  public float loopTransitionDecayTime = 0.4f;

  /// <summary>
  /// Value last sent to "LoopTransition"; each new sweep starts from here, so an interrupted effect
  /// continues without a jump.
  /// </summary>
  private float currentTransitionParameterValue = 0;

  private Coroutine transitionEffectCoroutine;

  [Header("Menu music")]
  public FMODUnity.StudioEventEmitter menuMusic;
  public bool playMenuMusic;

  FMOD.ChannelGroup voiceMixerGroup;
  FMOD.ChannelGroup sfxMixerGroup;

  /// <summary>
  /// Holds the clamped value from SetMasterVolume; GetMasterVolume reads the parameter back from
  /// FMOD instead of this field.
  /// </summary>
  static float masterVolume = 1f;


  void Awake() {
    audioControl = this;
  }

  /// <summary>
  /// SelectedLoop.None means leaving a loop; any other value means entering one, and the snapshot
  /// swap and parameter sweep happen together.
  /// </summary>
  void OnLoopStateChanged(SelectedLoop direction, Vector3 directionVector) {
    if (direction == SelectedLoop.None) {
      TransitionToUnlooped();
      TransitionEffectOutOfLoop();
    } else {
      TransitionToLooped();
      TransitionEffectToLoop();
    }
  }

  

  private void OnEnable() {
    LoopState.OnLoopStateChanged += OnLoopStateChanged;
  }

  private void OnDisable() {
    LoopState.OnLoopStateChanged -= OnLoopStateChanged;
    
  }

  private void Start() {
    StartCoroutine(SetupChannelGroups());
    GameMaster.OnPause.AddListener(TransitionToMenu);
    GameMaster.OnUnpause.AddListener(TransitionOutOfMenu);
    MainMenu.OnStartPlaying.AddListener(StopMenuMusic);
    if(playMenuMusic) {
      Debug.Log("play music menu");
      menuMusic.Play();
    }
    TransitionToUnlooped();
  }

  IEnumerator SetupChannelGroups() {
    FMOD.RESULT voiceMixerSendResult, sfxBusResult;
    voiceMixerSendResult = FMOD.RESULT.ERR_INVALID_HANDLE;
    // Both results start as ERR_INVALID_HANDLE to force a first attempt; the loop retries once per
    // frame until both buses return OK.
    sfxBusResult = FMOD.RESULT.ERR_INVALID_HANDLE;
    while (voiceMixerSendResult != FMOD.RESULT.OK || sfxBusResult != FMOD.RESULT.OK) {
      var voiceMixerSendBus = FMODUnity.RuntimeManager.GetBus("bus:/Ambience+SFX/HeadVoiceSend");
      voiceMixerSendResult = voiceMixerSendBus.getChannelGroup(out voiceMixerGroup);
      sfxBusResult = FMODUnity.RuntimeManager.GetBus("bus:/Ambience+SFX").getChannelGroup(out sfxMixerGroup);
      yield return null;
    }
    Debug.Log("Get Channel groups successful");
  }

  public void StopMenuMusic() {
    menuMusic.Stop();
    playingForFirstTime = false;
    // Removing the listener makes this a one-shot response to the first start of play.
    MainMenu.OnStartPlaying.RemoveListener(StopMenuMusic);
  }

  public static void SetMasterVolume(float value) {
    Debug.Log("SetMasterVolume " + value);
    // Clamping keeps the value in 0..1, for example 1.3 becomes 1 and -0.2 becomes 0.
    masterVolume = Mathf.Clamp(value, 0f, 1f);
    FMODUnity.RuntimeManager.StudioSystem.setParameterByName("MasterVolume", masterVolume);
  }

  public static float GetMasterVolume() {
    float value = 1f;
    FMODUnity.RuntimeManager.StudioSystem.getParameterByName("MasterVolume", out value);
    return value;
  }

  public void TransitionToLooped() {
    unLoopedSnapshot.Stop();
    loopedSnapshot.Play();
  }

  public void TransitionToUnlooped() {
    loopedSnapshot.Stop();
    unLoopedSnapshot.Play();
  }

  Coroutine setSFXgroupPausedStateCoroutine;

  public void TransitionToMenu() {
    if(sfxMixerGroup != null) {
      // Any pending pause change is stopped first, so the latest request is the one that finally
      // applies.
      if(setSFXgroupPausedStateCoroutine != null) {
        StopCoroutine(setSFXgroupPausedStateCoroutine);
      }
      setSFXgroupPausedStateCoroutine = StartCoroutine(SetSFXgroupPausedState(true));
    }
    menuSnapshot.Play();
  }

  public void TransitionOutOfMenu() {
    if(sfxMixerGroup != null) {
      if(setSFXgroupPausedStateCoroutine != null) {
        StopCoroutine(setSFXgroupPausedStateCoroutine);
      }
      setSFXgroupPausedStateCoroutine = StartCoroutine(SetSFXgroupPausedState(false));
    }
    menuSnapshot.Stop();
  }
  IEnumerator SetSFXgroupPausedState(bool stateToSet) {
    // A realtime wait, so the 0.08 s delay elapses regardless of Time.timeScale.
    yield return new WaitForSecondsRealtime(0.08f);
    sfxMixerGroup.setPaused(stateToSet);
    voiceMixerGroup.setPaused(stateToSet);
  }
  void TransitionEffectToLoop() {
    if(transitionEffectCoroutine != null) {
      StopCoroutine(transitionEffectCoroutine);
    }
    transitionEffectCoroutine = StartCoroutine(LoopTransitionEffect(true));
  }
  void TransitionEffectOutOfLoop() {
    if (transitionEffectCoroutine != null) {
      StopCoroutine(transitionEffectCoroutine);
    }
    transitionEffectCoroutine = StartCoroutine(LoopTransitionEffect(false));
  }

  /// <summary>
  /// Sweeps "LoopTransition" from its current value to +1 (into a loop) or -1 (out of one) over the
  /// attack time, then back to 0 over the decay time, both shaped by the smooth curve. With the
  /// defaults it waits 0.2 s, rises for 0.15 s and falls for 0.4 s, about 0.75 s in all.
  /// </summary>
  IEnumerator LoopTransitionEffect(bool intoLoop) {
    float startVal = currentTransitionParameterValue;
    float t = 0;
    float target = 0;
    if (intoLoop) {
      target = 1;
    } else {
      target = -1;
    }

    yield return new WaitForSeconds(loopTransitionPredelay);

    while (t < loopTransitionAttackTime) {
      float norm = t / loopTransitionAttackTime;
      float newVal = UtilityCurves.GetSmoothCurve().Evaluate(norm);
      currentTransitionParameterValue = Mathf.Lerp(startVal, target, newVal);
      FMODUnity.RuntimeManager.StudioSystem.setParameterByName("LoopTransition", currentTransitionParameterValue);

      yield return null;
      // t advances after the yield, so the first frame uses norm 0 and norm never reaches 1 inside
      // the loop.
      t += Time.deltaTime;
    }
    t = 0;
    while (t < loopTransitionDecayTime) {
      float norm = t / loopTransitionDecayTime;
      float newVal = UtilityCurves.GetSmoothCurve().Evaluate(norm);
      currentTransitionParameterValue = Mathf.Lerp(target, 0, newVal);
      FMODUnity.RuntimeManager.StudioSystem.setParameterByName("LoopTransition", currentTransitionParameterValue);

      yield return null;
      t += Time.deltaTime;
    }
    // Sets exactly 0 because the decay loop exits before the curve reaches its end.
    currentTransitionParameterValue = 0;
    FMODUnity.RuntimeManager.StudioSystem.setParameterByName("LoopTransition", currentTransitionParameterValue);
  }

  /// <summary>
  /// Plays only the into-loop sweep, without swapping snapshots.
  /// </summary>
  public static void ReportNonoZoneEntered() {
    audioControl.TransitionEffectToLoop();
  }
}
