/*
 * Marks one trigger segment of a slide and records whether the Player-tagged collider is inside
 * it, so SlideMaster can poll the flag. Awake forces the collider to be a trigger, and convex if
 * it is a mesh. Start registers the volume with its master and copies the master's layer. OnEnable
 * and OnDisable keep a static list of enabled volumes. With ExecuteAlways, these callbacks also
 * run in the editor.
 */
using System.Collections.Generic;
using UnityEngine;

[ExecuteAlways]
[RequireComponent(typeof(Collider))]
/// <summary>
/// Is a slide trigger attached to a SlideMaster
/// </summary>
public class SlideVolume : MonoBehaviour
{
    /// <summary>
    /// Set on enter or stay only when a master is assigned. Cleared on exit.
    /// </summary>
    public bool playerInTrigger;
    Collider trigger;
    Transform playerTrans;

    /// <summary>
    /// Holds every enabled volume across all slides.
    /// </summary>
    public static List<SlideVolume> slideVolumes;
    public SlideMaster thisSlideMaster;

    #region private/statics
    static SlideMaster currentSlideMaster;

    /// <summary>
    /// thisSlideMaster must be assigned before Start runs, as Regenerate does right after adding
    /// the component. Otherwise the volume never reports and the master never polls it.
    /// </summary>
    private void Start()
    {
        if(thisSlideMaster != null)
        {
            thisSlideMaster.ReportSlideVolume(this);
            gameObject.layer = thisSlideMaster.gameObject.layer;
        }
    }

    private void Awake()
    {
        trigger = GetComponent<Collider>();
        var mesh = GetComponent<MeshCollider>();
        if (mesh != null)
        {
            mesh.convex = true;
        }
        trigger.isTrigger = true;
    }
    private void OnEnable()
    {
        if (slideVolumes == null)
            slideVolumes = new List<SlideVolume>();

        slideVolumes.Add(this);
    }

    private void OnDisable()
    {

        // The list is created if missing, so Remove never runs on null.
        if (slideVolumes == null)
            slideVolumes = new List<SlideVolume>();

        slideVolumes.Remove(this);

    }

    private void OnTriggerEnter(Collider other)
    {
        if (!enabled)
            return;
        if (other.tag == "Player")
        {
            if (thisSlideMaster != null)
            {
                playerTrans = other.transform;
                playerInTrigger = true;
            }
        }
    }

    /// <summary>
    /// Catches a player who was already inside when the volume became enabled, or whose enter event
    /// was skipped.
    /// </summary>
    private void OnTriggerStay(Collider other)
    {
        if (!enabled)
            return;

        if (!playerInTrigger && other.tag == "Player")
        {
            if (thisSlideMaster != null)
            {
                playerTrans = other.transform;
                playerInTrigger = true;
            }
        }
    }
    /// <summary>
    /// Clears the flag even without a master. playerTrans keeps the old reference.
    /// </summary>
    private void OnTriggerExit(Collider other)
    {
        if (!enabled)
            return;

        if (other.tag == "Player")
        {
            playerInTrigger = false;
        }
    }
    #endregion
    /// <summary>
    /// May be null before the first entry, and stays set after the player leaves.
    /// </summary>
    public Transform GetPlayerReference()
    {
        return playerTrans;
    }

}
