/*
 * Starts this object's FMOD emitter and sets its "BuzzIntensity" parameter to 1 while any loop is
 * selected and to 0 when none is, following LoopState events from Start until OnDestroy.
 */
using UnityEngine;

public class AudioCubeBuzz : MonoBehaviour {
  FMODUnity.StudioEventEmitter emitter;
  FMOD.Studio.EventInstance instance;

  private void Start() {
    LoopState.OnLoopStateChanged += StateChanged;
    emitter = GetComponent<FMODUnity.StudioEventEmitter>();
    emitter.Play();
    instance = emitter.EventInstance;
  }

  public void StateChanged(SelectedLoop direction, Vector3 directionVector) {
    if (direction != SelectedLoop.None) {
      instance.setParameterByName("BuzzIntensity", 1);
    } else {
      instance.setParameterByName("BuzzIntensity", 0);
    }
  }

  private void OnDestroy() {
    LoopState.OnLoopStateChanged -= StateChanged;
  }
}
