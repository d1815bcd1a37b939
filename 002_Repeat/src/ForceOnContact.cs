/*
 * Pushes the player away from a hook on contact. The push is registered with the player controller
 * as an external velocity and then damped each frame until it falls below a threshold. If the
 * player's bubble suit is bouncy-inflated, a stronger but slower-fading push is used. A new
 * contact first unregisters any push still active, so only one push from this object is active at
 * a time.
 */
using UnityEngine;

public class ForceOnContact : MonoBehaviour
{
    [Header("Bouncy")]
    public float bouncyForceAmount = 300;
    public float bouncyDecreaseSpeed = 3.0f;

    [Header("Normal")]
    public float normalForceAmount = 100;
    public float normalDecreaseSpeed = 5.0f;

    [Header("Shared")]
    public Vector3 alwaysForce;

    public float velocityMagnitudeThreshold = 4f;

    public float upVectorAdditionMultiplier = 0.05f;

    [Header("References")]
    PlayerController.ExternalVelocity vel;
    PlayerController p;
    BubbleSuit bubbleSuit;
    [SerializeField] Transform hookTip;

    bool lastBouncy;

    private void Start()
    {
        p = GameMaster.currentController;
        bubbleSuit = p.GetComponent<BubbleSuit>();

        if (hookTip == null)
        {
            hookTip = transform;
        }
    }


    private void Update()
    {
        if (vel != null)
        {
            // With alwaysForce at zero, a normal push of 100 decays by about 8% per frame at 60
            // fps. It falls below 4 after about 37 frames, roughly 0.6 s.
            if (vel.velocity.magnitude > velocityMagnitudeThreshold)
            {
                if (lastBouncy)
                {
                    vel.velocity = Vector3.Lerp(vel.velocity, Vector3.zero, Time.deltaTime * bouncyDecreaseSpeed);
                }
                else
                {
                    vel.velocity = Vector3.Lerp(vel.velocity, Vector3.zero, Time.deltaTime * normalDecreaseSpeed);
                }

            }
            else
            {
                // Once below the threshold, the push is unregistered and dropped, and decay stops.
                p.ReportExternalVelocities(false, vel);
                vel = null;
            }
        }
    }


    void OnCollisionEnter(Collision collision)
    {
        if (collision.transform.tag == "Player")
        {
            Debug.Log("Force on contact now");

            if (bubbleSuit != null && bubbleSuit.bouncyInflated)
            {
                //apply force

                if (vel != null) p.ReportExternalVelocities(false, vel);
                vel = new PlayerController.ExternalVelocity(PlayerController.ExternalVelocityType.ball);

                // The direction runs from the hook tip to the player, flattened against world up,
                // so the push is horizontal apart from the small added lift.
                Vector3 xzVel = Vector3.ProjectOnPlane(p.transform.position - hookTip.transform.position, Vector3.up);
                Vector3 direction = xzVel.normalized;
                // This direction is not renormalized, so the push is slightly stronger than
                // bouncyForceAmount. If the player is directly above the tip, only the 0.05 lift
                // is left: 15 with the defaults.
                direction += Vector3.up * upVectorAdditionMultiplier;

                vel.velocity = direction * bouncyForceAmount + alwaysForce;
                p.ReportExternalVelocities(true, vel);

                lastBouncy = true;
            }
            else
            {
                if (vel != null) p.ReportExternalVelocities(false, vel);
                vel = new PlayerController.ExternalVelocity(PlayerController.ExternalVelocityType.ball);

                Vector3 xzDir = Vector3.ProjectOnPlane(p.transform.position - hookTip.transform.position, Vector3.up);
                Vector3 direction = xzDir.normalized;


                Debug.DrawLine(p.transform.position, p.transform.position + direction * 1.0f);   

                direction += Vector3.up * upVectorAdditionMultiplier;
                // Unlike the bouncy case, this is renormalized. A player directly above the tip
                // therefore gets a straight-up push of the full normalForceAmount.
                direction.Normalize();

                vel.velocity = direction * normalForceAmount + alwaysForce;
                p.ReportExternalVelocities(true, vel);

                lastBouncy = false;
            }
        }
       
    }
}
