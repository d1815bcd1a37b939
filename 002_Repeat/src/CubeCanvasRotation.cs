using UnityEngine;

public class CubeCanvasRotation : MonoBehaviour
{
    public Transform cubePosition;
    public float yOffset = 0.2f;

    void Start()
    {
        
    }

   // Update is called once per frame
    void Update()
    {
        transform.forward = cubePosition.forward;
    }
}
