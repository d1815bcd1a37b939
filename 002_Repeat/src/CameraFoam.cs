/*
 * Scrubs a foam overlay animation and sets an FMOD FoamCovered parameter from the player's foam
 * time. The live colliding value is used when the player is in foam, and the highest stored foam
 * time is used otherwise.
 */
using UnityEngine;

public class CameraFoam : MonoBehaviour
{
    public Animation anim;

    public Transform left;
    public Transform right;
    float currentTime;

    // Update is called once per frame
    void Update()
    {
        float f;
        if(FoamBehaviour.IsPlayerColliding(out f))
        {
            // we override the foam value
            currentTime = f;
            // The foam time is halved both here and for FMOD: a value of 2 samples the clip at 1
            // second and sets FoamCovered to 1.
            anim.clip.SampleAnimation(anim.gameObject, f / 2);
        }
        else
        {
            currentTime = FoamBehaviour.GetHighestInFoamTime();
            anim.clip.SampleAnimation(anim.gameObject, currentTime / 2);
        }

        FMODUnity.RuntimeManager.StudioSystem.setParameterByName("FoamCovered", currentTime / 2); 
        

    }
}
