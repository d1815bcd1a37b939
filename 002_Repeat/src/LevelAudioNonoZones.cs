/*
 * Finds the distance from the player to the nearest NoNoZone each frame and drives the global FMOD
 * parameter "NoNoProximity" through an animation curve.
 */
using FMODUnity;
using System.Collections.Generic;
using UnityEngine;

public class LevelAudioNonoZones : MonoBehaviour
{

    List<NoNoZone> nonoZones;
    float closestDistance;
    public AnimationCurve distanceToParameterValue;
    GameObject player;

    // Start is called before the first frame update
    void Start()
    {
        player = GameObject.FindGameObjectWithTag("Player");
        // The zone list is captured once here, so zones created later are not included.
        nonoZones = new List<NoNoZone>(FindObjectsOfType<NoNoZone>());
    }

    // Update is called once per frame
    void Update()
    {
        // With no zones or no player found, the parameter is never updated.
        if (nonoZones.Count > 0 && player != null)
        {
            closestDistance = GetClosestDistance();

            RuntimeManager.StudioSystem.setParameterByName("NoNoProximity", distanceToParameterValue.Evaluate(closestDistance),false);
        }
    }

    /// <summary>
    /// Linear scan over all zones; returns float.MaxValue only if the list is empty.
    /// </summary>
    float GetClosestDistance()
    {
        float smallest = float.MaxValue;

        foreach (var item in nonoZones)
        {
            float distance = (item.transform.position - player.transform.position).magnitude;
            if (distance < smallest)
            {
                smallest = distance;
            }
        }
        return smallest;
    }
}
