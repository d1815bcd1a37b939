/*
 * Each frame, eases this object toward a point straight ahead of the player camera. When a solid
 * collider is in the way, the point is pulled in to that collider instead.
 */
using UnityEngine;

public class InFrontOfPlayerFollower : MonoBehaviour
{

    public float distanceFromCamera = 3;
    public float distanceOffset = -0.5f;
    public float speed = 10;
    int updateId = 0;

    public GameObject playerCamera;
    Vector3 finalDestination;

    void Start()
    {

    }

    void Update()
	{
        updateId++;
        if (playerCamera == null)
        {
            // If no camera is assigned, Camera.main is used; the check runs every frame.
            playerCamera = Camera.main.gameObject;
        }

        RaycastHit[] hits = Physics.RaycastAll(new Ray(playerCamera.transform.position, playerCamera.transform.forward), distanceFromCamera);
        // With nothing blocking, the target lies distanceFromCamera plus distanceOffset ahead,
        // e.g. 3 + -0.5 = 2.5 units.
        finalDestination = playerCamera.transform.position + playerCamera.transform.forward.normalized * (distanceFromCamera + distanceOffset);
        // Hits are sorted farthest first, so the loop's last assignment comes from the nearest
        // non-trigger hit outside layer 8.
        System.Array.Sort(hits, (a, b) => b.distance.CompareTo(a.distance));

        foreach (RaycastHit hit in hits)
        {
            if (!hit.collider.isTrigger && hit.transform.gameObject.layer != 8)
                finalDestination = hit.point + playerCamera.transform.forward.normalized * distanceOffset;
        }

        // Lerping by deltaTime*speed gives the easing; at speed 10 and 60 fps it closes about a
        // sixth of the gap per frame.
        transform.position = Vector3.Lerp(transform.position, finalDestination, Time.deltaTime * speed);

    }
}
