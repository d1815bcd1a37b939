/*
 * Groups map units and, once enough of them have completed levels, unlocks every unit of each
 * linked cluster. The check runs at Start and again on each GameMaster.OnLevelFinished event.
 */
using System.Collections.Generic;
using UnityEngine;

public class MapCluster : MonoBehaviour
{
    public List<MapUnit> clusterUnits;
    public List<MapCluster> clustersToUnlock;

    public int amountFinishedToUnlock = 2;

    void Start()
    {
        GameMaster.OnLevelFinished += CheckForFinished;
        // Also checks right away so completions recorded before this object started take effect.
        CheckForFinished();
    }

    void OnDestroy()
    {
        GameMaster.OnLevelFinished -= CheckForFinished;
    }

    void Update()
    {
    }

    void OnDrawGizmos()
    {
        Gizmos.color = Color.red;
        foreach (var unit in clusterUnits)
        {
            Gizmos.DrawLine(transform.position, unit.transform.position);
        }
    }

    public void Unlock()
    {
        foreach (var unit in clusterUnits)
        {
            unit.locked = false;
        }
    }

    public void CheckForFinished()
    {
        int count = 0;
        foreach (var unit in clusterUnits)
        {
            // Non-level units return null from GetLevelInfo and are not counted.
            if (unit.GetLevelInfo() != null)
                if (unit.GetLevelInfo().completed == true)
                {
                    count++;
                }
        }

        // With the default of 2, a cluster of three units unlocks its targets once any two are
        // completed. The check repeats on every event, so Unlock can run again after that.
        if (count >= amountFinishedToUnlock)
        {
            Debug.Log("UNLOCK " + transform.name);
            foreach (var clust in clustersToUnlock)
            {
                clust.Unlock();
            }
        }
    }
}
