/*
 * Charges and fires the dog's laser at the player. While active, it plays a buildup sound when the
 * suit's inflation is above 30% of its basic maximum or the player is grounded. It charges while
 * inflation is within 1 of that maximum outside a slide, or while the player is grounded. During
 * charging it raycasts from source to target to see whether the player or a LaserBlocker is
 * closer, and stores the end point for other components to read. After 1.5 seconds it shoots, and
 * an unblocked shot runs a death sequence that pauses the controller, returns the player to a
 * checkpoint and then resumes.
 */
using System.Collections;
using FMODUnity;
using UnityEngine;

public class ZepellingDoggoLaserController : MonoBehaviour
{
    public bool isActive;
    public bool maxInflated;
    public float timer = 0;
    public StudioEventEmitter shootingBuildupEmitter;
    public StudioEventEmitter shootEmitter;
    private bool fxInProgress = false;

    public Transform source;
    public Transform target;

    private Vector3 laserEndPosition;

    private BubbleSuit suit;
    // Start is called before the first frame update
    void Start()
    {
        isActive = true;
        // The suit is cached once, so it keeps referring to the controller present at Start.
        suit = GameMaster.currentController.bubbleSuit;
    }

    // Update is called once per frame
    void Update()
    {
        if (!isActive)
        {
            return;
        }

        bool grounded = GameMaster.currentController.flags.HasFlag(PlayerController.Flags.Grounded);
        if (suit.basicInflationAmount > suit.maxInflationFromBasic * 0.3f || grounded)
        {
            if (!shootingBuildupEmitter.IsPlaying())
            {
                shootingBuildupEmitter.Play();
            }
        }
        else if (shootingBuildupEmitter.IsPlaying())
        {
            shootingBuildupEmitter.Stop();
        }

        if ((!SlideMaster.ContainsPlayer() && suit.basicInflationAmount >= suit.maxInflationFromBasic - 1f) || grounded)
        {
            if (!fxInProgress)
            {
                CameraFX.StartEffect(CameraFxType.overInflation);
                fxInProgress = true;
            }
            timer += Time.deltaTime;
            // The ray is 1.1 times the source-target distance so the target itself lies inside the
            // cast. ~0 tests every layer, and trigger colliders are skipped.
            RaycastHit[] hits = Physics.RaycastAll(source.transform.position, (target.transform.position - source.transform.position), (source.transform.position - target.transform.position).magnitude * 1.1f, ~0, QueryTriggerInteraction.Ignore);
            string hitsString = "";
            // Both distances start at MaxValue, so with no blocker hit the player counts as
            // closer. If neither is hit, the values are equal and the laser ends at the blocker
            // default, Vector3.zero.
            float playerDistance = float.MaxValue;
            float closestBlockingDistance = float.MaxValue;
            Vector3 closestBlockingPosition = Vector3.zero;
            foreach (var hit in hits)
            {
                float currentDistance = (source.transform.position - hit.point).magnitude;
                if (hit.transform.CompareTag("Player"))
                {
                    playerDistance = currentDistance;
                }
                if (hit.transform.CompareTag("LaserBlocker") && currentDistance < closestBlockingDistance)
                {
                    closestBlockingPosition = hit.point;
                    closestBlockingDistance = currentDistance;
                }
                hitsString += hit.transform.name + ", ";
            }
            Debug.Log("hitting: " + hitsString + " | playerDist: " + playerDistance + " | closestBlocker: " + closestBlockingDistance);
            if (playerDistance < closestBlockingDistance)
            {
                laserEndPosition = target.transform.position;
            }
            else
            {
                laserEndPosition = closestBlockingPosition;
            }

            // timer measures charge time and is also read by the audio and light components. It
            // resets on every shot and whenever charging stops.
            if (timer > 1.5f)
            {
                timer = 0f;
                Debug.Log("Shoot!");
                shootEmitter.Play();
                if (playerDistance < closestBlockingDistance)
                {
                    // Death happens only when the player was closer than every blocker on this
                    // frame's ray.
                    StartCoroutine(DeathCoroutine());
                }
            }
        }
        else
        {
            if (fxInProgress)
            {
                shootingBuildupEmitter.Stop();
                CameraFX.StopEffect(CameraFxType.overInflation);
            }

            fxInProgress = false;
            timer = 0f;
        }
    }

    /// <summary>
    /// Disabling mirrors the non-charging cleanup, but timer keeps its value.
    /// </summary>
    private void OnDisable()
    {
        CameraFX.StopEffect(CameraFxType.overInflation);
        shootingBuildupEmitter.Stop();
        fxInProgress = false;
    }

    public Vector3 GetLaserEndingPosition()
    {
        return laserEndPosition;
    }

    private IEnumerator DeathCoroutine()
    {
        // With isActive false, Update returns early during the 3-second wait, so no further shots
        // or timer changes occur until the player is back at the checkpoint.
        isActive = false;
        
        GameMaster.currentController.states.ReportDeathStart();
        
        GameMaster.playerIsControllable = false;
        UiMaster.FadeOut(0.01f);
        UiMaster.PlayDeathAnim(DeathType.dogLaser);
        shootingBuildupEmitter.Stop();
        CameraFX.StopEffect(CameraFxType.overInflation);
        fxInProgress = false;
        yield return new WaitForSeconds(3f);
        Checkpoint.ReturnPlayerToCheckpoint();
        GameMaster.currentController.states.ReportDeathEnd();

        GameMaster.playerIsControllable = true;
        UiMaster.FadeIn(2f);
        isActive = true;
    }
}
