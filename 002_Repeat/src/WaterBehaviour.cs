/*
 * Slows the player while it stays inside this trigger and restores its movement values when it
 * leaves. Start caches the player's speeds from GameMaster's current controller. OnTriggerStay
 * overwrites them every physics step the player overlaps the trigger, and OnTriggerExit writes the
 * cached values back. Each instance also adds itself to a static list, which the first instance
 * creates.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityTimer;

public class WaterBehaviour : MonoBehaviour
{
    private const string TAG_FOAM = "Foam";
    private const float SINK_SPEED = 0.7f;

    public const float DEATH_TIME_THRESHOLD = 2.0f;
    public const float FOAM_STICK_FORCE = 30f;

    float foamSlowSpeed = 1;
    float foamVerticalSlowSpeed = 15;
    static List<WaterBehaviour> foams;
    private PlayerController playerController;

    private float forwardSpeed;
    private float backwardSpeed;
    private float strafeSpeed;
    private float maxVerticalSpeed;
    private float floatyAscendSpeed;
    private float floatyButtslamSpeed;
    private float floatyMaxFallSpeed;

    private void Awake()
    {
        if (foams == null)
        {
            foams = new List<WaterBehaviour>();
        }

        foams.Add(this);
    }

    private void Start()
    {
        // Needs GameMaster.currentController to be set and to carry a PlayerController before this
        // Start runs.
        playerController = GameMaster.currentController.GetComponent<PlayerController>();
        forwardSpeed = playerController.movementSettings.ForwardSpeed;
        backwardSpeed = playerController.movementSettings.BackwardSpeed;
        strafeSpeed = playerController.movementSettings.StrafeSpeed;
        maxVerticalSpeed = playerController.maxVerticalSpeed;
        floatyAscendSpeed = playerController.floatyAscendSpeed;
        floatyButtslamSpeed = playerController.buttSlamFloatyMaxSpeed;
        floatyMaxFallSpeed = playerController.floatyMaxFallSpeed;
    }

    private void OnTriggerStay(Collider collision)
    {
        // Rewritten every physics step while the player overlaps, so any values changed elsewhere
        // in the meantime are overridden.
        if (collision.gameObject.CompareTag("Player"))
        {
            playerController.movementSettings.ForwardSpeed = foamSlowSpeed;
            playerController.movementSettings.BackwardSpeed = foamSlowSpeed;
            playerController.movementSettings.StrafeSpeed = foamSlowSpeed;
            playerController.maxVerticalSpeed = foamVerticalSlowSpeed;
            // Ground speeds and the butt-slam cap become 1, the vertical cap 15 and the ascend
            // speed 7.
            playerController.floatyAscendSpeed = foamSlowSpeed * 7;
            playerController.buttSlamFloatyMaxSpeed = foamSlowSpeed;
            // Divides the cached value rather than the live one, so repeated steps don't compound;
            // a cached 12 becomes 8.
            playerController.floatyMaxFallSpeed = floatyMaxFallSpeed / 1.5f;
        }
    }

    private void OnTriggerExit(Collider collision)
    {
        if (collision.gameObject.CompareTag("Player"))
        {
            ResetMovement();
        }
    }

    /// <summary>
    /// Restores the values captured in Start, not the ones in effect when the player entered.
    /// </summary>
    void ResetMovement()
    {
        playerController.maxVerticalSpeed = maxVerticalSpeed;
        playerController.movementSettings.ForwardSpeed = forwardSpeed;
        playerController.movementSettings.BackwardSpeed = backwardSpeed;
        playerController.movementSettings.StrafeSpeed = strafeSpeed;
        playerController.floatyAscendSpeed = floatyAscendSpeed;
        playerController.buttSlamFloatyMaxSpeed = floatyButtslamSpeed;
        playerController.floatyMaxFallSpeed = floatyMaxFallSpeed;
    }
}
