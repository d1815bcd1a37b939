/*
 * Each physics step sets the attached GravityHandler to the unit direction from the player to the
 * center transform, pulling the player toward that point.
 */
using UnityEngine;

[RequireComponent(typeof(GravityHandler))]
public class IntroGravitySetter : MonoBehaviour
{
    public Transform center;
    public Transform player;
    GravityHandler handler;
    void Start()
    {
        handler = GetComponent<GravityHandler>();
    }

    private void FixedUpdate()
    {
        handler.Set((center.position - player.position).normalized);
    }
}
