/*
 * Pushes the player along a volume's up axis while the player is inside any registered force
 * volume. Each instance adds itself to a static list and, every physics step, copies its
 * PlayerTrigger state and runs the shared static Check. Check creates one impulse ExternalVelocity
 * on first entry and withdraws it once no volume holds the player, raising the static entered and
 * exited events.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[RequireComponent(typeof(PlayerTrigger))]
public class PlayerForceVolume : MonoBehaviour
{
    public static event Action onPlayerForceVolumeEntered;
    public static event Action onPlayerForceVolumeExited;
    
    public float forceMagnitude = 20f;
    private PlayerTrigger trigger;
    public bool playerInTrigger;
    /// <summary>
    /// One velocity shared by all volumes; a non-null value means the push is active, which stops
    /// Check from reporting it again each step.
    /// </summary>
    static PlayerController.ExternalVelocity vel;
    static List<PlayerForceVolume> volumes;

    void Start()
    {
        if (volumes == null)
        {
            volumes = new List<PlayerForceVolume>();
        }
        volumes.Add(this);
        trigger = GetComponent<PlayerTrigger>();
    }

    void OnDestroy()
    {
        volumes?.Remove(this);
    }

    void FixedUpdate()
    {
        playerInTrigger = trigger.PlayerInTrigger;
        Check();
    }

    static void Check()
    {
        bool inVolume = false; //overlapping volumes
        PlayerForceVolume currentVolume = null;
        // The first listed volume that contains the player is chosen; destroyed entries compare
        // equal to null and are skipped.
        foreach (var vol in volumes)
        {
            if (vol == null)
                continue;
            if (!vol.playerInTrigger)
                continue;
            inVolume = true;
            currentVolume = vol;
            break;
        }

        // Direction and strength are fixed on entry: moving into an overlapping volume keeps the
        // first volume's push until the player has left all of them.
        if (currentVolume != null && inVolume && vel == null)
        {
            vel = new PlayerController.ExternalVelocity(PlayerController.ExternalVelocityType.forceVolume, 1000f);
            vel.forceMode = ForceMode.Impulse;
            vel.velocity = currentVolume.transform.up * currentVolume.forceMagnitude;
            GameMaster.currentController.ReportExternalVelocities(true, vel);
            onPlayerForceVolumeEntered?.Invoke();
        }

        if (!inVolume && vel != null)
        {
            GameMaster.currentController.ReportExternalVelocities(false, vel);
            vel = null;
            onPlayerForceVolumeExited?.Invoke();
        }
    }
}
