/*
 * Swaps between two sets of colliders as the loop selection changes, and reports whether something
 * blocks the view from the camera to the cube's center. A loop event with SelectedLoop.None
 * enables the close set and disables the open set, and any other selection does the reverse. Start
 * applies the closed state before any event arrives. FixedUpdate refreshes the occlusion flag on
 * every physics step, and IsOclluding returns it.
 */
using System.Collections.Generic;
using UnityEngine;

public class CubeLightOcclusionColliders : MonoBehaviour
{
    public List<Collider> closeColliders;
    public List<Collider> openColliders;
    public Transform center;
    public Transform camera;
    public LayerMask mask;

    /// <summary>
    /// Written only by FixedUpdate, so between physics steps it holds the previous step's result.
    /// </summary>
    private bool occluding = false;

    private void OnEnable()
    {
        LoopState.OnLoopStateChanged += OnLoopStateChanged;
    }
    private void OnDisable()
    {
        LoopState.OnLoopStateChanged -= OnLoopStateChanged;
    }
    private void OnLoopStateChanged(SelectedLoop direction, Vector3 directionVector)
    {
        if (direction == SelectedLoop.None)
        {
            Close();
        }
        else
        {
            Open();
        }
    }
    // Start is called before the first frame update
    void Start()
    {
        Close();
    }
    public bool IsOclluding()
    {
        return occluding;
    }
    private void FixedUpdate()
    {
        RaycastHit hit;
        // The ray is cast from the camera toward the center but reaches only one unit, so a
        // blocker farther away counts as not occluding. Trigger colliders on the masked layers
        // also count as hits.
        if (Physics.Raycast(camera.transform.position, center.transform.position - camera.transform.position, out hit, 1, mask, QueryTriggerInteraction.Collide))
        {
            occluding = true;
        }
        else
        {
            occluding = false;
        }
    }
    public void Open()
    {
        foreach (Collider item in closeColliders)
        {
            item.enabled = false;
        }
        foreach (Collider item in openColliders)
        {
            item.enabled = true;
        }
    }
    public void Close()
    {
        foreach (Collider item in closeColliders)
        {
            item.enabled = true;
        }
        foreach (Collider item in openColliders)
        {
            item.enabled = false;
        }
    }
}
