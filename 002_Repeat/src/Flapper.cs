/*
 * Drops a flap when a head or the player enters its triggers, and raises it only when Raise is
 * called from elsewhere. The dropped flag makes each action take effect once per cycle, so
 * repeated entries don't retrigger the animation, events or sounds.
 */
using UnityEngine;
using FMODUnity;

public class Flapper : MonoBehaviour
{
    [SerializeField] HeadTrigger headTrigger;
    [SerializeField] PlayerTrigger playerTrigger;
    [SerializeField] Animator anim;

    [SerializeField] StudioEventEmitter dropEmitter;
    [SerializeField] StudioEventEmitter raiseEmitter;

    bool dropped = false;

    public UnityEngine.Events.UnityEvent onDroppedStart;
    public UnityEngine.Events.UnityEvent onRaiseStart;

    void Start()
    {
        headTrigger.onHeadEntered.AddListener(Drop);
        playerTrigger.onPlayerEntered.AddListener(Drop);
    }

    void Drop()
    {
        if (!dropped)
        {
            dropped = true;
            anim.SetTrigger("Drop");
            onDroppedStart.Invoke();
            // Cuts a still-running raise sound so the two don't overlap when the flap drops
            // straight after rising.
            if (raiseEmitter.IsPlaying())
            {
                raiseEmitter.Stop();
            }
            dropEmitter.Play();
        }
    }

    public void Raise()
    {
        if (dropped)
        {
            dropped = false;
            anim.SetTrigger("Raise");
            onRaiseStart.Invoke();
            raiseEmitter.Play();
        }
    }
}
