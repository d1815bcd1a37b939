/*
 * Plays a murmur sound at random intervals. While the laser controller's charge timer is above 0.1
 * seconds, it stops the murmur and plays an anger sound instead. The anger sound stops as soon as
 * that timer drops back.
 */
using FMODUnity;
using UnityEngine;
using Random = UnityEngine.Random;

public class ZepellinDogAudio : MonoBehaviour
{
    public StudioEventEmitter randomMurmurEmitter;
    public Vector2 randomTimeRange = new(10f, 15f);
    private float randomTime = 0f;
    public float timer = 0f;
    public StudioEventEmitter angerEmitter;
    public ZepellingDoggoLaserController deathWatcher;

    void Update()
    {
        timer += Time.deltaTime;
        if (timer > randomTime)
        {
            timer = 0f;
            // The next interval is drawn between the x and y of randomTimeRange, for example 10 to
            // 15 seconds. randomTime starts at 0, so the first murmur attempt happens on the first
            // frame.
            randomTime = Random.Range(randomTimeRange.x, randomTimeRange.y);
            if (!randomMurmurEmitter.IsPlaying())
            {
                Debug.Log("play random murmur");
                randomMurmurEmitter.Play();
            }
        }

        if (deathWatcher.timer > 0.1f)
        {
            if(randomMurmurEmitter.IsPlaying())
                randomMurmurEmitter.Stop();
            
            if (!angerEmitter.IsPlaying())
            {
                Debug.Log("play anger");
                angerEmitter.Play();
            }
            // Holding timer at zero while angry means the murmur waits a full random interval
            // after the anger ends.
            timer = 0f;
        }
        else if (angerEmitter.IsPlaying())
        {
            angerEmitter.Stop();
            Debug.Log("Stop anger");
        }
    }

}
