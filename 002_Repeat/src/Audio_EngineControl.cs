using UnityEngine;

[RequireComponent(typeof(FMODUnity.StudioEventEmitter))]
public class Audio_EngineControl : MonoBehaviour {
  FMODUnity.StudioEventEmitter emitter;
  public MovingPlatform platform;
  // Start is called before the first frame update
  void Start() {
    emitter = GetComponent<FMODUnity.StudioEventEmitter>();
  }

  // Update is called once per frame
  void Update() {
    if (platform.GetCurrentState() == MovingPlatform.State.Waiting) {
      emitter.EventInstance.setParameterByName("Idle", 0);
    } else {
      emitter.EventInstance.setParameterByName("Idle", 1);
    }
  }

  public void StartAudio() {
    emitter.Play();
  }
}
