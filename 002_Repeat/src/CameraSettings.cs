/*
 * An empty MonoBehaviour whose Start and Update do nothing, so attaching it has no effect.
 */
using UnityEngine;

public class CameraSettings : MonoBehaviour
{
    void Start()
    {
        
    }

    void Update()
    {
        
    }
}
