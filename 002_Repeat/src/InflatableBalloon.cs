/*
 * Switches a balloon between inflated and deflated states. Inflate and Deflate swap the collision
 * mesh, set the animator's inflated flag and pick a direction. Update then ramps inflationAmount
 * toward that state and enables the bouncy override only at or above the threshold.
 */
using UnityEngine;

public class InflatableBalloon : MonoBehaviour
{
    public bool startInflated;

    [Header("Parameteres:")]
    public float inflateDeflateTime = 1;

    [Range(0,1)]
    public float bouncyOverrideDisableThreshold = 0.5f;

    [Range(0, 1)]
	private float inflationAmount = 1;

	private bool inflated;

    [Header("References:")]
	public Animator anim;
	public BouncyPhysMatOverride bouncyOverride;
	public Mesh inflatedColMesh, deflatedColMesh;
	public MeshCollider col;

    void Start()
    {
        if(startInflated)
		{
            Inflate();
		}
		else
		{
            // inflated is set true first so that Deflate's guard passes and the deflated mesh and
            // animator state are applied at start.
            inflated = true;
            Deflate();
		}
    }

    void Update()
    {
        // Clamp inflation amount 0 <-> 1:
        if(inflationAmount < 0)
		{
            inflationAmount = 0;
		}

        if(inflationAmount > 1)
		{
            inflationAmount = 1;
		}

        // Inflate and deflate:
        if(inflated)
		{
            // A full ramp takes inflateDeflateTime seconds; e.g. with 1 s at 60 fps, about 0.0167
            // is added per frame.
            inflationAmount = Mathf.Clamp01(inflationAmount + Time.deltaTime / inflateDeflateTime);
		}
        else
		{
            inflationAmount = Mathf.Clamp01(inflationAmount - Time.deltaTime / inflateDeflateTime);
		}

        // Update bouncyOverride:
        if(inflationAmount < bouncyOverrideDisableThreshold)
		{
            bouncyOverride.enabled = false;
		}
        else
		{
            bouncyOverride.enabled = true;
		}
    }

    public void Inflate()
	{
        if(!inflated)
		{
            bouncyOverride.enabled = true;
            Debug.Log("inflate ballon: " + transform.name);
			inflated = true;
			col.sharedMesh = inflatedColMesh;
            anim.SetBool("inflated", true);
        }
    }

    public void Deflate()
    {
        if(inflated)
		{
            bouncyOverride.enabled = false;
            Debug.Log("inflate ballon: " + transform.name);
            inflated = false;
			col.sharedMesh = deflatedColMesh;
            anim.SetBool("inflated", false);
        }
    }
}
