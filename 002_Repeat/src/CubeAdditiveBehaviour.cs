/*
 * Keeps both HDRP lights at the intensities they had at Start while
 * AdditiveLoopState.CurrentCharges is nonzero, and at 0 otherwise. PartComing hides the hands.
 * AddPart counts the part, fires the event for that count and shows the hands again.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Rendering.HighDefinition;
using UnityEngine.Events;
using UnityEngine.Serialization;

public class CubeAdditiveBehaviour : MonoBehaviour
{
    public HDAdditionalLightData smallLight;
    private float smallIntensity;

    public HDAdditionalLightData bigLight;
    private float bigIntensity;

    public HandsAnimationController handsAnimController;

    public int partsAdded = 0;

    public List<UnityEvent> onAddedPartEvents;

    void Start()
    {
        smallIntensity = smallLight.intensity;
        bigIntensity = bigLight.intensity;
    }

    // Update is called once per frame
    void Update()
    {
        if(AdditiveLoopState.CurrentCharges == 0)
        {
            smallLight.SetIntensity(0);
            bigLight.SetIntensity(0);

        } else
        {
            smallLight.SetIntensity(smallIntensity);
            bigLight.SetIntensity(bigIntensity);
        }
    }

    public void PartComing()
    {
        handsAnimController.HideHands();
    }

    public void AddPart()
    {
        partsAdded++;
        // The count is incremented before indexing, so the first AddPart fires element 1 and
        // element 0 is never fired here. Counts at or beyond the list size fire nothing.
        if (partsAdded < onAddedPartEvents.Count)
        {
            if (onAddedPartEvents[partsAdded] != null)
            {
                onAddedPartEvents[partsAdded].Invoke();
            }
        }
        handsAnimController.ShowHands();
    }
}
