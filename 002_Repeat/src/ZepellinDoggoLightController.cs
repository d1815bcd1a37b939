/*
 * Drives the dog's spotlight, laser mesh, iris animation and ambient lights from one value,
 * lightVal, read from an animation curve of the laser controller's charge timer. ExecuteAlways
 * also runs this in edit mode, where the curve is sampled at 0. Each min-max field is lerped by
 * lightVal, so a curve output of 0 gives the x end and 1 gives the y end. The gradients are
 * sampled the same way for the light and laser colours.
 */
using System.Collections.Generic;
using FMODUnity;
using UnityEngine;
using UnityEngine.Rendering.HighDefinition;


[ExecuteAlways]
public class ZepellinDoggoLightController : MonoBehaviour
{
    public Material zepellinDogEmissiveMaterial;
    public ZepellingDoggoLaserController laserController;

    public AnimationCurve watcherTimerToLightVal;
    [Range(0f, 1f)] public float lightVal = 1f;

    public UnityEngine.Light mainSpotlight;
    public GameObject laserMesh;
    public Material laserMaterial;
    public Animator irisAnim;

    public List<UnityEngine.Light> ambientLights;
    private Coroutine setColorCoroutine;

    public Vector2 spotlightAngleMinMax;
    public Vector2 spotlightRadiusMinMax;
    public Vector2 volumetricsMinMax;
    public Vector2 volumetricsShadowsMinMax;

    public Gradient spotlightColorGradient;
    public Gradient ambientColorGradient;


    private HDAdditionalLightData spotlightData;
    void Start()
    {
        spotlightData = mainSpotlight.GetComponent<HDAdditionalLightData>();
    }

    // Update is called once per frame
    void Update()
    {
        
        // Outside play mode, or with the controller disabled, the timer is ignored and the curve's
        // rest value at time 0 is used.
        if (laserController != null && Application.isPlaying && laserController.enabled == true)
        {
            lightVal = watcherTimerToLightVal.Evaluate(laserController.timer);
        }
        else
        {
            lightVal = watcherTimerToLightVal.Evaluate(0f);
        }
        
        if (mainSpotlight != null && irisAnim != null && laserController != null)
        {
            mainSpotlight.spotAngle = Mathf.Lerp(spotlightAngleMinMax.x, spotlightAngleMinMax.y, lightVal);
            float current = (laserController.GetLaserEndingPosition() - mainSpotlight.transform.position).magnitude;
            // The light data is fetched again here if Start left it null.
            if (spotlightData == null)
            {
                spotlightData = mainSpotlight.GetComponent<HDAdditionalLightData>();
            }
            spotlightData.shapeRadius = Mathf.Lerp(spotlightRadiusMinMax.x, spotlightRadiusMinMax.y, lightVal);
            spotlightData.volumetricDimmer = Mathf.Lerp(volumetricsMinMax.x, volumetricsMinMax.y, lightVal);
            spotlightData.volumetricShadowDimmer = Mathf.Lerp(volumetricsShadowsMinMax.x, volumetricsShadowsMinMax.y, lightVal);
            // Range is 1.2 times the distance to the laser end, so the light reaches a little past
            // where the laser stops.
            spotlightData.range = current * 1.2f;
            spotlightData.UpdateAllLightValues();
            if(laserMaterial != null)
                laserMaterial.color = spotlightColorGradient.Evaluate(lightVal);
            irisAnim.GetCurrentAnimatorStateInfo(0);
            // Playing at a normalized time of lightVal + 0.1 holds the Iris state at a chosen
            // frame rather than letting it run. For example, lightVal 0.5 shows the clip 60% of
            // the way through.
            irisAnim.Play("Iris", 0, lightVal + 0.1f);

            // At lightVal 0 the spotlight aims straight at the laser end; at 1 it faces along its
            // parent's forward axis.
            mainSpotlight.transform.forward = Vector3.Slerp((laserController.GetLaserEndingPosition() - mainSpotlight.transform.position).normalized,
                mainSpotlight.transform.parent.forward.normalized, lightVal);
            laserMesh.transform.up = mainSpotlight.transform.forward;
            // The mesh is aligned with the spotlight and stretched along its up axis to the
            // spotlight-to-end distance.
            laserMesh.transform.localScale = new Vector3(0.2f, current, 0.2f);

            mainSpotlight.color = spotlightColorGradient.Evaluate(lightVal);
            foreach (var light in ambientLights)
            {
                light.color = ambientColorGradient.Evaluate(lightVal);
            }
        }
    }
}
