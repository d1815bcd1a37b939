/*
 * Makes a body lag behind its parent's rotation. Each LateUpdate undoes the parent's
 * local-rotation change since the last frame, eases yaw back once it passes a threshold, and tilts
 * pitch toward a falling or walking angle taken from PlayerStates on the root. Update zeroes roll
 * beforehand.
 */
using UnityEngine;

public class BodyParentRotation : MonoBehaviour
{
    [SerializeField]
    [HeaderAttribute("Y rotation")]
    float yRotationThreshold = 15;
    [SerializeField]
    float yRotationSpeed = 1;

    [SerializeField]
    float fallingRotation = 8;
    [SerializeField]
    [HeaderAttribute("X rotation")]
    float walkingRotation;
    [SerializeField]
    float xRotationSpeed = 1;

    
    Quaternion lastFrameParentRotation;
    PlayerStates states;
    // Start is called before the first frame update
    void Start()
    {
        states = transform.root.GetComponent<PlayerStates>();
    }

    // Update is called once per frame
    void Update()
    {
        transform.localRotation = Quaternion.Euler(transform.localRotation.eulerAngles.x, transform.localRotation.eulerAngles.y, 0);
    }

    private void LateUpdate()
    {
        Vector3 changeInEulerAngles = transform.parent.localRotation.eulerAngles - lastFrameParentRotation.eulerAngles;

        //Undo the change, keeping the player stiff
        transform.Rotate(-changeInEulerAngles, Space.Self);

        Vector3 eulers = transform.localRotation.eulerAngles;
        //Recompute angles for Y
        if (eulers.y > 180)
            eulers -= new Vector3(0, 360, 0);
        // Maps 0..360 angles to -180..180 so the threshold tests work on both sides; for example,
        // a yaw of 350 becomes -10.
        if (eulers.x > 180)
            eulers -= new Vector3(360, 0, 0);

        //Apply smoothing
        float d = yRotationSpeed * Time.deltaTime * (Mathf.Abs(eulers.y) - yRotationThreshold);
        //Y rotation
        if (eulers.y > yRotationThreshold)
            transform.Rotate(new Vector3(0, -1, 0) * d, Space.Self);
        // The correction d grows with the overshoot. With a threshold of 15, a yaw of 25 and a
        // speed of 1, yaw turns back by 10 times deltaTime degrees.
        if (eulers.y < -yRotationThreshold)
            transform.Rotate(new Vector3(0, 1, 0) * d, Space.Self);

        // While falling, the body tilts forward at 5 times xRotationSpeed degrees per second until
        // it reaches fallingRotation; otherwise it tilts back until it reaches walkingRotation.
        if (states.falling && eulers.x < fallingRotation)
        {
            transform.Rotate(new Vector3(1f, 0, 0) * xRotationSpeed * Time.deltaTime * 5, Space.Self);
        }
        if (!states.falling && eulers.x > walkingRotation)
        {
            transform.Rotate(new Vector3(-1f, 0, 0) * xRotationSpeed * Time.deltaTime * 5, Space.Self);
        }



        // Sets the baseline for the next frame's undo, so only the parent's own change is
        // cancelled.
        lastFrameParentRotation = transform.parent.localRotation;

    }
}
