/*
 * Drops a cassette player when the player, a throwable cube or a vehicle enters its trigger. It
 * then plays a timed chain of FMOD sounds, tells LevelMusic the cassette has dropped, and spins
 * four objects until the track ends. LevelMusic's track-finished event calls RaiseUp, which waits
 * three seconds, stops the loop sound and spinning, triggers the Raise animation and clears
 * dropped so the trigger can fire again.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.InputSystem.Layouts;
using UnityEngine.Events;
using FMODUnity;

public class CasettePlayer : MonoBehaviour
{
    public GameObject cylinder1;
    public GameObject cylinder2;
    public GameObject spinner1;
    public GameObject spinner2;
    public GameObject casetteObj;
    public bool dropped = false;
    public float cylinderRotationSpeed = 10;
    public Animator anim;
    /// <summary>
    /// Set on the first drop and never cleared, so a vehicle can start the player only once, while
    /// players and cubes can start it again after each raise.
    /// </summary>
    bool animTriggered;

    public LevelMusic levelMusic;

    public bool fastDrop;

    [Header("Audio")]
    public StudioEventEmitter emitterCassetteLoop = null;
    public StudioEventEmitter emitterClick = null;
    public StudioEventEmitter emitterDrop = null;
    public StudioEventEmitter emitterColission = null;


    public UnityEvent onDropped;

    private void Start()
    {
        anim = GetComponent<Animator>();
    }

    public void StartCasettePlayer()
    {
        //Needs to find levelmusic if missing, failsafe
        if (levelMusic == null)
        {
            Debug.LogWarning("Level music reference missing on " + gameObject.name);
            levelMusic = FindObjectOfType<LevelMusic>();
        }

        // Removing before adding keeps exactly one RaiseUp subscription when the player is started
        // repeatedly, so a finished track raises it once.
        levelMusic.onTrackFinished.RemoveListener(RaiseUp);
        levelMusic.onTrackFinished.AddListener(RaiseUp);

        onDropped.Invoke();
        StartCoroutine(RotateCylinders());
    }

    public void RaiseUp()
    {
        StartCoroutine(DelayRaiseUp(3));
        
    }

    IEnumerator DelayRaiseUp(float delay)
    {
        yield return new WaitForSeconds(delay);
        dropped = false;
        rotateCylinders = false;
        emitterCassetteLoop.Stop();
        anim.SetTrigger("Raise");
    }

    /// <summary>
    /// Read by RotateCylinders every frame; DelayRaiseUp setting it false ends that loop and the
    /// coroutine.
    /// </summary>
    bool rotateCylinders;

    IEnumerator RotateCylinders()
    {
        emitterColission.Play();
        // With fastDrop each of the three waits is a single frame instead of 0.7 s, 0.5 s and 0.5
        // s (1.7 s in total).
        if (fastDrop)
        {
            yield return null;
        }
        else
        {
            yield return new WaitForSeconds(0.7f);
        }
        
        emitterDrop.Play();
        if (fastDrop)
        {
            yield return null;
        }
        else
        {
            yield return new WaitForSeconds(0.5f);
        }

        emitterClick.Play();
        if (fastDrop)
        {
            yield return null;
        }
        else
        {
            yield return new WaitForSeconds(0.5f);
        }
        emitterCassetteLoop.Play();
        levelMusic.ReportCasetteDrop();
        rotateCylinders = true;

        float speed = 0;
        // Speed ramps up by cylinderRotationSpeed per second, so with the default 10 it reaches
        // full speed after about one second and is then clamped at 10 degrees per second around z.
        while (rotateCylinders)
        {

            if(speed < cylinderRotationSpeed)
            {
                speed += Time.deltaTime * cylinderRotationSpeed;
            }

            if(speed > cylinderRotationSpeed)
            {
                speed = cylinderRotationSpeed;
            }

            cylinder1.transform.Rotate(0, 0, speed * Time.deltaTime);
            cylinder2.transform.Rotate(0, 0, speed * Time.deltaTime);
            spinner1.transform.Rotate(0, 0, speed * Time.deltaTime);
            spinner2.transform.Rotate(0, 0, speed * Time.deltaTime);
            yield return null;
        }


        
    }

    private void OnTriggerEnter(Collider other)
    {
        if (dropped)
            return;

        if (other.tag == "Player" || other.gameObject.layer == LayerMask.NameToLayer("CubeThrowable") || (other.tag == "Vehicle" && !animTriggered))
        {
            anim.SetBool("Drop", true);

            animTriggered = true;
            dropped = true;

            StartCasettePlayer();

        }
    }
}
