/*
 * An empty component: Start and Update have no body.
 */
using UnityEngine;

public class L6VerticalFoamFollower : MonoBehaviour
{
    void Start()
    {
        
    }

    void Update()
    {
        
    }
}
