/*
 * Start and Update are empty, so the component does nothing.
 */
using UnityEngine;

public class AudioPlayByPlayerMovement : MonoBehaviour
{
    void Start()
    {
       
    }

   
    void Update()
    {
       
    }
}
