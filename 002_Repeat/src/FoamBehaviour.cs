/*
 * Makes foam that holds the player and kills them after long enough contact. All foam instances
 * are registered in a shared static list, so the static queries can report the longest contact
 * time across every foam. While the player touches a foam, a physics-rate loop adds to its contact
 * time and pulls the player toward the contact point. Without contact, the time slowly drains back
 * toward zero.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class FoamBehaviour : MonoBehaviour
{
    const string TAG_FOAM = "Foam";
    const float SINK_SPEED = 0.7f;
    public const float DEATH_TIME_THRESHOLD = 2f;
    public const float FOAM_STICK_FORCE = 15f;

    /// <summary>
    /// Every instance is added in Awake and removed in OnDestroy.
    /// </summary>
    static List<FoamBehaviour> foams;

    [SerializeField]
    public bool playerColliding;
    public float playerCollidingTime;
    public Vector3 contactPoint;

    Death death;

    public PhysicMaterial foamPhysMat;

    [SerializeField]
    bool isCurrent;
    [SerializeField]
    bool isGround;

    private void Awake()
    {
        if (foams == null)
        {
            foams = new List<FoamBehaviour>();
        }

        foams.Add(this);

        
    }

    private void OnDestroy()
    {
        if (foams != null)
        {
            foams.Remove(this);
        }
    }

    private void Start()
    {
        death = gameObject.AddComponent<Death>();
        death.type = DeathType.foamGlued;
        death.dieOnCollisionEnter = false;

        GetComponent<Collider>().sharedMaterial = foamPhysMat;
        
    }

    private void Update()
    {
        if (!playerColliding)
        {
            // Drains at half the sink rate, 0.35 per second, so going from the full 2 down to 0
            // takes about 5.7 s.
            playerCollidingTime = Mathf.Clamp(
                playerCollidingTime - Time.deltaTime * SINK_SPEED * 0.5f,
                0f,
                DEATH_TIME_THRESHOLD);
        }
    }

    private void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.CompareTag("Player"))
        {
            playerColliding = true;
            contactPoint = collision.contacts[0].point;

            // The loop runs until contact ends or the player dies.
            StartCoroutine(PlayerCollidingCoroutine());
        }
    }

    private void OnCollisionStay(Collision collision)
    {
        if (collision.gameObject.CompareTag("Player"))
        {
            contactPoint = collision.contacts[0].point;
        }
    }

    private void OnCollisionExit(Collision collision)
    {
        if (collision.gameObject.CompareTag("Player"))
        {
            playerColliding = false;

            Invoke("ResetMovement", 0.5f);
        }
    }

    IEnumerator PlayerCollidingCoroutine()
    {
        while (playerColliding)
        {

            // Rises at 0.7 per second, so about 2.86 s of unbroken contact pushes the time past
            // the threshold of 2.
            playerCollidingTime += Time.fixedDeltaTime * SINK_SPEED;


            Vector3 normalizedContactPointDistToPlayer = (contactPoint - GameMaster.currentController.transform.position).normalized;
            // A velocity change of 15 toward the contact point is added every physics step, so the
            // pull does not depend on the player's mass.
            Vector3 force = normalizedContactPointDistToPlayer * FOAM_STICK_FORCE;

            GameMaster.currentController.GetRigidbody().AddForce(
                force
                , ForceMode.VelocityChange);

            // kill
            if (playerCollidingTime > DEATH_TIME_THRESHOLD)
            {
                death.Die();
                // Clearing the flag ends the loop after this step, so Die is called only once per
                // contact.
                playerColliding = false;
            }


            yield return new WaitForFixedUpdate();
        }
    }

    public bool IsPlayerCollidingWithThis()
    {
        return playerColliding;
    }

    public static bool IsPlayerColliding(out float inFoamTime)
    {
        inFoamTime = 0f;

        if (foams != null)
        {
            foreach (var foam in foams)
            {
                if (foam.IsPlayerCollidingWithThis())
                {
                    if (foam.playerCollidingTime > inFoamTime)
                        inFoamTime = foam.playerCollidingTime;
                }
            }

            // Reports contact only when the longest current contact time is above 0.1. This
            // ignores brief touches, but inFoamTime still holds the value found.
            if (inFoamTime > 0.1f)
                return true;
        }

        return false;
    }

    /// <summary>
    /// Unlike IsPlayerColliding, this also counts foams that are no longer touched but are still
    /// draining.
    /// </summary>
    public static float GetHighestInFoamTime()
    {
        float t = 0f;

        if (foams == null)
            return t;

        foreach (var foam in foams)
        {
            if (foam.playerCollidingTime > t)
                t = foam.playerCollidingTime;
        }

        return t;

    }
}
