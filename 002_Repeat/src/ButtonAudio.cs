using UnityEngine;

public class ButtonAudio : MonoBehaviour
{
    public FMODUnity.StudioEventEmitter holdEmitter;
    public FMODUnity.StudioEventEmitter onceEmitter;
    public FMODUnity.StudioEventEmitter switchEmitter;
    
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void PlayOnce()
    {
        onceEmitter.Play();
    }

    public void PlaySwitch()
    {
        switchEmitter.Play();
    }

    public void PlayHold()
    {
        holdEmitter.Play();
    }

    public void StopHold()
    {
        holdEmitter.Stop();
    }
}
