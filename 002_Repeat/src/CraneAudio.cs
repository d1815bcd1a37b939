/*
 * Turns CraneManager motion values into crane sounds and spark effects each frame while
 * enableCraneSounds is set. The rope, arm and rotation each start a looping emitter above a
 * threshold and stop it below; the rope also plays a click when it stops. A bark plays after a
 * randomized cooldown while the BagFollower should not move. Rail movement starts a sound and, one
 * second later, six spark systems. When rail movement ends, the sparks get a "full" trigger, a
 * braking sound plays, and StopSparks runs 1.7 seconds later.
 */
using FMODUnity;
using UnityEngine;

[RequireComponent(
    typeof(CraneManager))]
public class CraneAudio : MonoBehaviour
{
    [Header("Crane audio")]
    public StudioEventEmitter rotationEmitter;
    public StudioEventEmitter extendArmEmitter;
    public StudioEventEmitter extendRopeEmitter;
    public StudioEventEmitter clickClackEmitter;
    public StudioEventEmitter craneBarkEmitter;
    public StudioEventEmitter craneRailMovement;
    public StudioEventEmitter craneRailBraking;

    [SerializeField]
    private BagFollower follower;
    /// <summary>
    /// Seconds since the last bark. It is compared with craneShoutCooldown, which starts at 25 and
    /// is re-rolled after each bark.
    /// </summary>
    float craneShoutCooldownTimer = 0;
    float craneShoutCooldown = 25f;
    private CraneManager crane;
    public bool enableCraneSounds;

    [SerializeField]
    private ParticleSystem sparks1;
    [SerializeField]
    private ParticleSystem sparks2;
    [SerializeField]
    private ParticleSystem sparks3;
    [SerializeField]
    private ParticleSystem sparks4;
    [SerializeField]
    private ParticleSystem sparks5;
    [SerializeField]
    private ParticleSystem sparks6;

    void Start()
    {
        // Application.targetFrameRate is global, so this changes the frame-rate cap for the whole
        // game, not only for this crane.
        Application.targetFrameRate = 1000;
        crane = GetComponent<CraneManager>();
    }

    void Update()
    {
        if(enableCraneSounds)
        {
            if(Mathf.Abs(crane.deltaRope) > 2f)
            {
                if (!extendRopeEmitter.IsPlaying())
                    extendRopeEmitter.Play();

                extendRopeEmitter.SetParameter("ropeExtendSpeed", crane.deltaRope);
            }
            else
            {
                if (extendRopeEmitter.IsPlaying())
                {
                    extendRopeEmitter.Stop();
                    clickClackEmitter.Play();
                }
            }

            // The arm sound depends on the length of the column position change reported by
            // CraneManager, with a threshold of 2.
            if (Mathf.Abs(crane.deltaColumnPos.magnitude) > 2f)
            {
                if (!extendArmEmitter.IsPlaying())
                    extendArmEmitter.Play();
            }
            else
            {
                // Unlike the rope and rotation sounds, Stop is called on every still frame without
                // an IsPlaying check, and no click follows.
                extendArmEmitter.Stop();
            }

            if (Mathf.Abs(crane.deltaRot) > 5f)
            {
                if (!rotationEmitter.IsPlaying())
                    rotationEmitter.Play();
            }
            else
            {
                if (rotationEmitter.IsPlaying())
                    rotationEmitter.Stop();
            }

            craneShoutCooldownTimer += Time.deltaTime;
            if (!follower.ShouldMove && craneShoutCooldownTimer > craneShoutCooldown)
            {
                craneShoutCooldownTimer = 0;
                // Integer Random.Range excludes its upper bound, so the next cooldown is 20 to 29
                // seconds.
                craneShoutCooldown = 25 + Random.Range(-5, 5);
                craneBarkEmitter.Play();
            }

            // craneRailMovement's playing state stands in for the previous rail state, so each of
            // these two branches runs on a change of movingOnRail rather than every frame.
            if(crane.movingOnRail && !craneRailMovement.IsPlaying())
            {
                craneRailMovement.Play();
                // Invoke finds StartSparks by its name string, so renaming the method breaks this
                // call without any compile error.
                Invoke("StartSparks", 1f);
            }
            if (!crane.movingOnRail && craneRailMovement.IsPlaying())
            {
                Invoke("StopSparks", 1.7f);
                sparks1.GetComponent<Animator>().SetTrigger("full");
                sparks2.GetComponent<Animator>().SetTrigger("full");
                sparks3.GetComponent<Animator>().SetTrigger("full");
                sparks4.GetComponent<Animator>().SetTrigger("full");
                sparks5.GetComponent<Animator>().SetTrigger("full");
                sparks6.GetComponent<Animator>().SetTrigger("full");
                craneRailMovement.Stop();
                craneRailBraking.Play();             
            }
        }
    }

    /// <summary>
    /// Starts all six systems and sends each one's Animator the "random" trigger; GetComponent
    /// looks for that Animator on the same GameObject as each particle system.
    /// </summary>
    private void StartSparks()
    {
        sparks1.Play();
        sparks2.Play();
        sparks3.Play();
        sparks4.Play();
        sparks5.Play();
        sparks6.Play();
        sparks1.GetComponent<Animator>().SetTrigger("random");
        sparks2.GetComponent<Animator>().SetTrigger("random");
        sparks3.GetComponent<Animator>().SetTrigger("random");
        sparks4.GetComponent<Animator>().SetTrigger("random");
        sparks5.GetComponent<Animator>().SetTrigger("random");
        sparks6.GetComponent<Animator>().SetTrigger("random");

    }

    /// <summary>
    /// Animators receive "stop" before the particle systems stop emitting.
    /// </summary>
    private void StopSparks()
    {
        sparks1.GetComponent<Animator>().SetTrigger("stop");
        sparks2.GetComponent<Animator>().SetTrigger("stop");
        sparks3.GetComponent<Animator>().SetTrigger("stop");
        sparks4.GetComponent<Animator>().SetTrigger("stop");
        sparks5.GetComponent<Animator>().SetTrigger("stop");
        sparks6.GetComponent<Animator>().SetTrigger("stop");
        sparks1.Stop();
        sparks2.Stop();
        sparks3.Stop();
        sparks4.Stop();
        sparks5.Stop();
        sparks6.Stop();
    }
}
