/*
 * Resets the player through a fog fade. Entering starts the fade-out, and the midpoint of the fade
 * moves the player to the reset point.
 */
using UnityEngine;

public class FogReset : MonoBehaviour
{
    public ResetDensityFog densityFog;
    public GameObject resetPosition;

    public void ReportPlayerEntered()
    {
        densityFog.StartFadeOut();
    }

    public void ReportMidFade()
    {
        Debug.Log("moveplayer");
        var player = FindObjectOfType<PlayerController>();
        // Sets the rigidbody and the transform together so the physics body and the visible object
        // land on the same point at once.
        player.GetRigidbody().position = resetPosition.transform.position;
        player.transform.position = resetPosition.transform.position;
    }
}
