/*
 * Grows the no-no zone effect's radius by 10 percent on each OnIncreased call, compounding (10,
 * 11, 12.1), until OnFinished freezes it.
 */
using UnityEngine;

public class LimitedLoopsNonoController : MonoBehaviour
{
    public NoNoZoneEffect effect;

    public SphereCollider pullTrigger;

    bool finished;
    void Start()
    {
        
    }

    void Update()
    {
        
    }

    public void OnIncreased()
    {
        if (finished)
            return;

        effect.data.radius *= 1.1f;
    }


    public void OnFinished()
    {
        finished = true;
    }

}
