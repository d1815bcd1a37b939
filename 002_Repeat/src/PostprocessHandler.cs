/*
 * Pulses the weight of this object's PostProcessVolume. The weight eases up to 1 over the first
 * half of transitionLength, eases back down over the second half and ends at exactly 0.
 * UpdateEffect relies on the volume cached in Start, so it must not be called before Start.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.Rendering.PostProcessing;

[RequireComponent(typeof(PostProcessVolume))]
public class PostprocessHandler : MonoBehaviour
{
    PostProcessVolume volume;

    public float transitionLength = 0.75f;

    public void UpdateEffect(bool isLoop = false)
    {
        StartCoroutine(UpdateCoroutine(isLoop));
    }

    private void Start()
    {
        volume = GetComponent<PostProcessVolume>();
    }

    IEnumerator UpdateCoroutine(bool isLoop)
    {
        float time = 0f;
        float current = volume.weight;
        

        // With the default of 0.75, the first half lasts 0.375 seconds, rising from the current
        // weight.
        float firstLoopLength = transitionLength / 2f;
        while (time < firstLoopLength)
        {
            yield return new WaitForEndOfFrame();
            volume.weight = Mathf.Lerp(current, 1, time / (transitionLength/2));
            time += Time.deltaTime;
        }
        
        // The second half starts from whatever weight the first half reached, which can be just
        // under 1.
        current = volume.weight;
        
        while (time < transitionLength)
        {
            yield return new WaitForEndOfFrame();
            volume.weight = Mathf.Lerp(current, 0, (time - firstLoopLength) / (transitionLength/2));
            time += Time.deltaTime;
        }

        // The last step of the loop can stop short, so the weight is set to 0 directly.
        volume.weight = 0f;
    }
}
