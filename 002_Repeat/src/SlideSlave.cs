/*
 * Turns a copy of the master's slide mesh into either invisible trigger volumes or colliders that
 * point back at a SlideMaster. Regenerate copies the master's knots into this object's spline. If
 * the master's setSplineMeshComponentParameters is set, it also copies the segment settings. It
 * then rebuilds the mesh and prepares every generated child. The added SlideVolume and
 * SlideCollider components register with the master later, from their own Start.
 */
using Repeat.Splines;
using System.Collections;
using UnityEngine;
using UnityEngine.Splines;

[System.Serializable]
public class SlideSlave : MonoBehaviour
{
    SplineMeshComponent splineMeshComponent;
    SplineContainer splineContainer;
    SlideMaster master;

    public bool isCollider, isVolume;


    [Header("is volume proterties")]
    public bool addSnapshotTrigger;

    /// <summary>
    /// Requires a SplineMeshComponent and a SplineContainer on this object. After RegenerateManual,
    /// the first child must hold the generated segments.
    /// </summary>
    public void Regenerate(SplineContainer masterSplineContainer, SlideMaster master)
    {
        Debug.Log("Regenerate on " + transform.name);
        if(splineMeshComponent == null)
            splineMeshComponent = GetComponent<SplineMeshComponent>();

        if(splineContainer == null)
            splineContainer = GetComponent<SplineContainer>();

        //sync segments
        if (master.setSplineMeshComponentParameters)
        {
            // Requires a SplineMeshComponent on the master. The overrides array is rebuilt at the
            // master's length, and each entry takes the master's collider mesh as its segment
            // mesh.
            var originalSMC = master.GetComponent<SplineMeshComponent>();
            splineMeshComponent.segmentOffset = originalSMC.segmentOffset;
            splineMeshComponent.segmentScale = originalSMC.segmentScale;
            splineMeshComponent.segmentRotation = originalSMC.segmentRotation;
            splineMeshComponent.segmentMeshOverrides = new SplineMeshComponent.SegmentMeshOverrideEntry[originalSMC.segmentMeshOverrides.Length];
            for (int i = 0; i < originalSMC.segmentMeshOverrides.Length; i++)
            {
                splineMeshComponent.segmentMeshOverrides[i].offset = originalSMC.segmentMeshOverrides[i].offset;
                splineMeshComponent.segmentMeshOverrides[i].segmentMesh = originalSMC.segmentMeshOverrides[i].segmentColliderMesh;
            }
        }

        // Builds a new Spline from the master's knots, so later edits to the master need another
        // Regenerate.
        splineContainer.Spline = new Spline(masterSplineContainer.Spline.Knots);
        splineMeshComponent.RegenerateManual();

        // Every generated segment is tagged "Slide" and its renderer is hidden, so only its
        // physics shape remains.
        for (int i = 0; i < transform.GetChild(0).childCount; i++)
        {
            var child = transform.GetChild(0).GetChild(i);
            child.tag = "Slide";
            var renderer = child.gameObject.GetComponent<MeshRenderer>();
            if (renderer != null)
                renderer.enabled = false;

            // Reuses an existing SlideVolume or adds one, then makes the segment's MeshCollider a
            // convex trigger, since Unity triggers on mesh colliders must be convex.
            if (isVolume)
            {
                SlideVolume slideVolume = child.GetComponent<SlideVolume>();
                if (slideVolume == null)
                    slideVolume = child.gameObject.AddComponent<SlideVolume>();
                
                slideVolume.thisSlideMaster = master;
                var col = child.GetComponent<MeshCollider>();
                col.convex = true;
                col.isTrigger = true;
            }

            // AddComponent runs on each call, unlike the volume branch, which reuses an existing
            // component.
            if(isCollider)
            {
                child.gameObject.AddComponent<SlideCollider>().thisSlideMaster = master;
            }
        }

        //disable the component so no collision mesh is created
        splineMeshComponent.enabled = false;
        StartCoroutine(EnableSplineMeshComponentAfterFrame());

    }

    /// <summary>
    /// Yielding a plain float makes Unity wait one frame. The value of fixedDeltaTime does not
    /// change the delay.
    /// </summary>
    private IEnumerator EnableSplineMeshComponentAfterFrame()
    {
        yield return Time.fixedDeltaTime;

        splineMeshComponent.enabled = true;
    }

    public void OnCollisionStay(Collision collision)
    {
        Debug.Log("Slide collider on collision stay: " + transform.name);
    }

    
}
