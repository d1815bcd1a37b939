/*
 * After the player crosses a loop edge, shifts the trail's recorded points by the crossing offset
 * one frame later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[RequireComponent(typeof(TrailRenderer))]
public class LoopTrailRendererHelper : MonoBehaviour
{
    TrailRenderer t;
    
    // Start is called before the first frame update
    void Start()
    {
        t = GetComponent<TrailRenderer>();

        GameMaster.currentController.OnPlayerEdgeCross.AddListener(val => {
            StartCoroutine(PauseForFrame(val));
        });
    }

    IEnumerator PauseForFrame(Vector3 change)
    {
        yield return null;

        // The newest point first gets the offset added, so the loop below leaves it where it was,
        // while every older point moves by minus the offset.
        if (t.positionCount > 1) {
            t.SetPosition(t.positionCount-1, t.GetPosition(t.positionCount-1) + change);
            
            for (int i = 0; i < t.positionCount; i++) {
                t.SetPosition(i, t.GetPosition(i) - change);
            }

            t.ResetBounds();
        }
    }
}
