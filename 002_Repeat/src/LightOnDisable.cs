/*
 * An empty component: Start and Update have no body.
 */
using UnityEngine;

public class LightOnDisable : MonoBehaviour
{
    void Start()
    {
        
    }

    void Update()
    {
        
    }
}
