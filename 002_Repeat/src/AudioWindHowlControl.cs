/*
 * Fades a wind-howl FMOD parameter in while the player falls fast and out otherwise, and cuts it
 * to zero on bounce or drop events.
 */
using UnityEngine;

public class AudioWindHowlControl : MonoBehaviour {
  public PlayerStates states;
  public FMODUnity.StudioEventEmitter emitter;
  public Rigidbody r;

  public float howlParameterValue = 0.5f;
  float timer;
  public float predelay = 0.3f;
  public float buildUpspeed = 0.3f;
  public float slowDownSpeed = 10;

  // Start is called before the first frame update
  void Start(){
    states.OnBounced.AddListener(SetHowlOff);
    states.OnLongDrop.AddListener(SetHowlOff);
    states.OnSmallDrop.AddListener(SetHowlOff);
  }

  // Update is called once per frame
  void Update(){
    if (states.falling) {
      // Speed above 30 must last longer than predelay before the howl builds. With the defaults it
      // starts after 0.3 s and rises from 0 to 1 in about 3.3 s, while slowDownSpeed 10 empties it
      // in 0.1 s.
      if(r.velocity.magnitude > 30) {
        timer += Time.deltaTime;
        if(timer > predelay) {
          howlParameterValue += Time.deltaTime * buildUpspeed;
        }
      }else {
        timer = 0;
        howlParameterValue -= Time.deltaTime * slowDownSpeed;
      }
    }else {
      timer = 0;
      howlParameterValue -= Time.deltaTime * slowDownSpeed;
    }
    howlParameterValue = Mathf.Clamp(howlParameterValue, 0, 1);
    SetHowlVolume();
  }

  void SetHowlOff(){
    timer = 0;
    howlParameterValue = 0;
    SetHowlVolume();
  }

  void SetHowlVolume(){
    emitter.EventInstance.setParameterByName("HowlVolume", howlParameterValue);
  }
}
