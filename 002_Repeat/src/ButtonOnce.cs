/*
 * Plays a one-time press sequence when the parent ButtonObject is pressed; releases are not
 * listened to. The cage first slides one unit along this object's up axis. Then the button mesh's
 * blend shape and an HDRP light's intensity ramp up together, and finally the light fades to zero.
 * Each of the three phases lasts 0.7 s and is shaped by the shared smooth curve.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Rendering.HighDefinition;

public class ButtonOnce : MonoBehaviour
{
    public HeadDestination dest;
    public GameObject cage;
    public GameObject highlight;
    public Light light;
    public SkinnedMeshRenderer buttonSkinnedMesh;
    ButtonObject o; 
    void Start()
    {
        o = transform.parent.GetComponent<ButtonObject>();
        o.OnButtonPressed.AddListener(Change);
    }

    // Update is called once per frame
    void Update()
    {

    }

    public void Change()
    {
        // Each press starts a new coroutine without stopping one that is already running.
        StartCoroutine(MoveAndDisable());

    }

    IEnumerator MoveAndDisable()
    {
        Debug.Log("Move and disable called");
        float t = 0;
        float time = 0.7f;
        Vector3 startLocPos = cage.transform.localPosition;
        // The world up direction is converted into the cage parent's space so that the drop
        // follows this object's up axis whatever the parent's rotation.
        Vector3 cageEndPos = cage.transform.localPosition - (cage.transform.parent != null ? cage.transform.parent.InverseTransformDirection(transform.up) : transform.up); 
        HDAdditionalLightData hdal = light.GetComponent<HDAdditionalLightData>();

        while (t < time)
        {
            t += Time.deltaTime;
            cage.transform.localPosition= Vector3.Lerp(startLocPos, cageEndPos, UtilityCurves.GetSmoothCurve().Evaluate(t/time));
            yield return null;
        }

        t = 0;
        // The intensity ramps from its current value to double that value, while blend shape 1
        // goes from 0 to 100.
        float origval = hdal.intensity;
        while (t < time)
        {
            t += Time.deltaTime;
            buttonSkinnedMesh.SetBlendShapeWeight(1, UtilityCurves.GetSmoothCurve().Evaluate(t/time) * 100);
            hdal.SetIntensity(Mathf.Lerp(origval, origval * 2, UtilityCurves.GetSmoothCurve().Evaluate(t/time)));
            yield return null;
        }
        
        t = 0;
        // Intensity is re-read so the fade starts from the level phase two reached.
        origval = hdal.intensity;
        while (t < time)
        {
            t += Time.deltaTime;
            hdal.SetIntensity(Mathf.Lerp(origval, 0, UtilityCurves.GetSmoothCurve().Evaluate(t/time)));
            yield return null;
        }


    }
}
