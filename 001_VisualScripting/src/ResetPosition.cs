using UnityEngine;

public class ResetPosition : MonoBehaviour
{
    public Transform resetPosition; // Assuming this is the reference position

    private void Start()
    {
        // Overwrites the reference object's position with this object's starting spot. It must be
        // assigned here, because Start does not check for null.
        resetPosition.position = transform.position; // Set the reset position once at the start
    }

    public void PositionReset()
    {
        if (resetPosition != null)
        {
            transform.position = resetPosition.position; // Reset to the saved initial position
        }
    }
}
