/*
 * Fades an HDRP decal by how far its projection travels before hitting geometry. On each physics
 * step it casts a ray forward, up to the projector's depth, against the chosen layers and ignores
 * triggers. It then maps the hit distance, normalized to 0–1, through a curve into the projector's
 * fade factor.
 */
using UnityEngine;
using UnityEngine.Rendering.HighDefinition;

public class DecalDistanceFader : MonoBehaviour
{
    DecalProjector projector;

    [SerializeField]
    LayerMask mask;

    [SerializeField]
    [TooltipAttribute("both need to be int range from 0 to 1")]
    AnimationCurve normalizedDistanceToFadeFactor;



    // Start is called before the first frame update
    void Start()
    {
        projector = GetComponent<DecalProjector>();
    }

    // Update is called once per frame
    void Update()
    {

    }

    private void FixedUpdate()
    {
        if (Physics.Raycast(transform.position, transform.forward, out RaycastHit hit, projector.size.z, mask, QueryTriggerInteraction.Ignore))
        {
            // For example, a depth of 4 and a hit at 1 give 0.25, and the curve is then sampled at
            // 0.75, so nearer surfaces sample the high end of the curve.
            float normalizedDist = hit.distance / projector.size.z; // goes from 0-1
            // When the ray hits nothing, the fade factor keeps its last value.
            projector.fadeFactor = normalizedDistanceToFadeFactor.Evaluate(1.0f - normalizedDist);
        }

    }

    private void OnDrawGizmosSelected()
    {
    }

}
