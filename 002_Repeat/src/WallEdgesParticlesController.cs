/*
 * Emits particles along the edges of two wall objects and fades the particle material's alpha when
 * the loop state changes. ExecuteAlways makes it run in edit mode as well as play mode. Start
 * clones the renderer's shared material so alpha changes touch only this renderer, and subscribes
 * to LoopState changes; OnDestroy undoes both.
 */
using System.Collections;
using UnityEngine;

[ExecuteAlways]
public class WallEdgesParticlesController : MonoBehaviour
{
    public ParticleSystem ps;
    public int amountOnTimer = 3;

    ParticleSystemRenderer psr;
    Material instancedMat;

    public GameObject wall1;
    public GameObject wall2;
    float timer;
    public bool upDown;
    public SelectedLoop thisDirection;
    public SelectedLoop thisDirection2;
    void Start()
    {
        LoopState.OnLoopStateChanged += LoopStateChange;

        psr = GetComponent<ParticleSystemRenderer>();

        // The copy keeps the alpha fades from modifying the shared material asset.
        instancedMat = new Material(psr.sharedMaterial);
        psr.material = instancedMat;
    }

    void OnDestroy()
    {
        LoopState.OnLoopStateChanged -= LoopStateChange;

        if (instancedMat != null)
        {
            // Destroy is not allowed outside play mode, so edit mode uses DestroyImmediate.
            if (Application.isPlaying)
                Destroy(instancedMat);
            else
                DestroyImmediate(instancedMat);
        }
    }

    // Update is called once per frame
    void Update()
    {
        timer += Time.deltaTime;

        // Each tick past 0.05 s runs amountOnTimer rounds of two walls with two particles each, so
        // the default 3 gives 12 particles; resetting to 0 drops any overshoot.
        if (timer > 0.05f)
        {
            timer = 0;

            for (int i = 0; i < amountOnTimer; i++) { 
                EmitForWall(wall1);
                EmitForWall(wall2);
            }
        }
    }

    public void LoopStateChange(SelectedLoop direction, Vector3 directionVector)
    {
        // Leaving a loop fades the particles back in; entering one fades them out only when the
        // wall targeted by WallCheck matches either of this controller's directions.
        if (!LoopState.CurrentIsInLoop)
        {
            StopAllCoroutines();
            // StartCoroutine fails on an inactive object, so the fade is skipped there;
            // StopAllCoroutines above still cancels any fade in progress.
            if (enabled && gameObject.activeInHierarchy)
            {
                StartCoroutine(LerpMaterialAlpha(1));
            }
        }
        else
        {
            if ((WallCheck.selected == thisDirection) || (WallCheck.selected == thisDirection2))
            {
                StopAllCoroutines();
                if (enabled && gameObject.activeInHierarchy)
                {
                    StartCoroutine(LerpMaterialAlpha(0));
                }
            }


        }
    }

    void EmitForWall(GameObject wall)
    {
        ParticleSystem.EmitParams p = new ParticleSystem.EmitParams();
        p.startLifetime = 10;

        // Places one particle on each of two opposite edges, scale·5 along forward (along right
        // when upDown is set), at a random spot within ±scale·40 on the other axis; with
        // localScale.z 2 and x 1, the edges sit 10 units from the center and particles spread over
        // -40..40.
        if (!upDown)
        {
            p.position = wall.transform.position - wall.transform.forward * wall.transform.localScale.z * 5 + wall.transform.right * Random.Range(wall.transform.localScale.x * 40, -wall.transform.localScale.x * 40);
            ps.Emit(p, 1);
            p.position = wall.transform.position + wall.transform.forward * wall.transform.localScale.z * 5 + wall.transform.right * Random.Range(wall.transform.localScale.x * 40, -wall.transform.localScale.x * 40);

            ps.Emit(p, 1);
        }
        else
        {
            p.position = wall.transform.position - wall.transform.right * wall.transform.localScale.x * 5 + wall.transform.forward * Random.Range(wall.transform.localScale.z * 40, -wall.transform.localScale.z * 40);
            ps.Emit(p, 1);
            p.position = wall.transform.position + wall.transform.right * wall.transform.localScale.x * 5 + wall.transform.forward * Random.Range(wall.transform.localScale.z * 40, -wall.transform.localScale.z * 40);

            ps.Emit(p, 1);
        }
    }

    IEnumerator LerpMaterialAlpha(float targetAlpha)
    {
        float startAlpha = instancedMat.color.a;
        const float time = 0.5f;
        float t = 0, a = startAlpha;

        while (t < time)
        {
            // Eases over 0.5 s along the shared smooth curve, starting from the material's current
            // alpha.
            a = Mathf.Lerp(startAlpha, targetAlpha, UtilityCurves.GetSmoothCurve().Evaluate(t / time));
            instancedMat.color = new Color(1, 1, 1, a);
            yield return null;
            t += Time.deltaTime;
        }

        // The loop can end with t short of 0.5, so this last assignment sets the exact target; RGB
        // is always forced to white.
        instancedMat.color = new Color(1, 1, 1, targetAlpha);
    }
}
