/*
 * Tracks whether the player is standing inside any enabled refiller zone and answers that through
 * one static query. Each instance adds itself to a shared static list when enabled and removes
 * itself when disabled. While it is enabled, its PlayerTrigger's enter and leave events set and
 * clear a per-instance flag. PlayerInRefiller walks the list and reports the type of the first
 * zone whose flag is set.
 */
using System.Collections.Generic;
using UnityEngine;

[RequireComponent(typeof(PlayerTrigger))]
public class BubbleSuitRefiller : MonoBehaviour
{
    /// <summary>
    /// Shared by every instance and created lazily on first enable or disable, so it can be null
    /// before any refiller has run.
    /// </summary>
    static List<BubbleSuitRefiller> refillers;

    public RefillerType type;
    
    /// <summary>
    /// Set by the trigger's enter event and cleared by its leave event; it is read only through
    /// PlayerInRefiller.
    /// </summary>
    private bool playerInRefiller;
    private PlayerTrigger trigger;


    private void OnEnable()
    {
        if (refillers == null)
            refillers = new List<BubbleSuitRefiller>();
        refillers.Add(this);
        
        trigger = GetComponent<PlayerTrigger>();
        trigger.onPlayerEntered.AddListener(Entered);
        trigger.onPlayerLeave.AddListener(Left);        
    }

    void OnDisable()
    {
        if (refillers == null)
            refillers = new List<BubbleSuitRefiller>();
        refillers.Remove(this);

        trigger.onPlayerEntered.RemoveListener(Entered);
        trigger.onPlayerLeave.RemoveListener(Left);  
    }


    private void Entered()
    {
        playerInRefiller = true;
        
    }

    private void Left()
    {
        playerInRefiller = false;
    }

    /// <summary>
    /// Returns the first flagged zone in list order, which is enable order, so where zones overlap
    /// the earlier-enabled one wins; type is always assigned and is none whenever false is
    /// returned.
    /// </summary>
    public static bool PlayerInRefiller(out RefillerType type)
    {
        if (refillers == null || refillers.Count == 0)
        {
            type = RefillerType.none;
            return false;
        }

        foreach (var r in refillers)
            if (r.playerInRefiller)
            {
                type = r.type;
                return true;
            }

        type = RefillerType.none;
        return false;
    }

    
}
