/*
 * Plays a rope sound while this object moves vertically, passing the speed as a parameter, and
 * plays a click when it stops.
 */
using FMODUnity;
using UnityEngine;

public class BagFollowerAudio : MonoBehaviour
{
    public StudioEventEmitter extendRopeEmitter;
    public StudioEventEmitter clickClackEmitter;

    float deltaRope;
    Vector3 lastFrameBagPos;
    void Start()
    {

    }

    void FixedUpdate()
    {
         // This is the vertical change per physics step times 100; for example, 0.03 units in one
         // step gives 3, above the threshold of 2.
         deltaRope = (transform.position.y - lastFrameBagPos.y) * 100;
        lastFrameBagPos = transform.position;
    }

    void Update()
    {
        if(Mathf.Abs(deltaRope) > 2f)
        {
            if(!extendRopeEmitter.IsPlaying())
                extendRopeEmitter.Play();

            extendRopeEmitter.SetParameter("ropeExtendSpeed", deltaRope);
        }
        else
        {
            // The click plays only when the object goes from moving to still, because this branch
            // requires the rope sound to be playing.
            if(extendRopeEmitter.IsPlaying())
            {
                extendRopeEmitter.Stop();
                clickClackEmitter.Play();
            }
        }
    }
}
