/*
 * Lets a camera trail a ship moving upward, keeping it at most followDistance below the ship on
 * the y axis, and eases its rotation toward a fixed targetRotation.
 */
using UnityEngine;
using UnityEngine.Rendering.HighDefinition;

[SelectionBase]
public class SpaceshipCamFollower : MonoBehaviour
{
    public Transform spaceship;
    [SerializeField]
    float followDistance = 60;
    [SerializeField]
    Quaternion targetRotation;

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Moves only when the ship is too far above. For example, with the ship at y 200, the
        // camera at 100 and a distance of 60, the camera jumps to 140. If the ship drops, the
        // camera stays put.
        if (spaceship.transform.position.y - transform.position.y > followDistance)
        {
            transform.position = new Vector3(transform.position.x, spaceship.transform.position.y - followDistance, transform.position.z);
        }

    }
    private void FixedUpdate()
    {
        // With a fixedDeltaTime of 0.02, each physics step covers 40 percent of the remaining
        // angle.
        transform.rotation = Quaternion.Slerp(transform.rotation, targetRotation, Time.fixedDeltaTime * 20);
    }
}
