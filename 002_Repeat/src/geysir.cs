/*
 * Starts a geyser effect after a random delay of 0 to 3 seconds. Pause raises its event and
 * schedules Play again 4 s later, so the cycle continues only while something calls Pause.
 */
using UnityEngine;
using UnityEngine.Events;

public class geysir : MonoBehaviour
{
    public UnityEvent OnPlay;
    public UnityEvent OnPause;
    void Start()
    {
        float startT = Random.Range(0f, 3);
        
        // Invoke uses scaled time, so the start is held back while the game is paused.
        Invoke("Play", startT);

        
    }

    void Play()
    {
        
        OnPlay.Invoke();
    }


    void Pause()
    {
        OnPause.Invoke();
        Invoke("Play", 4);

    }
}
