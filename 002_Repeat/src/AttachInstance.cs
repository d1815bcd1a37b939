/*
 * Records in deltaPos how far the object moved since the previous frame.
 */
using UnityEngine;

public class AttachInstance : MonoBehaviour
{
    public Vector3 deltaPos;
    public Vector3 lastFramePos;

    void Start()
    {
        lastFramePos = transform.position;
    }

    public void Move(Vector3 newPos)
    {
        transform.position = newPos;
        // Resetting lastFramePos here keeps this direct move out of the next deltaPos.
        lastFramePos = transform.position;
    }


    void Update()
    {
        deltaPos = transform.position - lastFramePos;
        lastFramePos = transform.position;
    }
}
