/*
 * Holds a weight and a post-processing Volume; Start and Update do nothing.
 */
using UnityEngine;
using UnityEngine.Rendering;

public class BlinkingVr : MonoBehaviour
{
    public float weight;

    public Volume blinkingVolume;
    void Start()
    {

    }

    [ExecuteAlways]
    void Update()
    {

    }
}
