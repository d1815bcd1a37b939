/*
 * Records completed levels in the order LevelCompleted is called with them.
 */
using System.Collections.Generic;
using UnityEngine;

public class MapMemory : MonoBehaviour
{
    public List<LevelInfo> completionOrder;

    void Start()
    {

    }

    void Update()
    {

    }

    void LevelCompleted(LevelInfo info)
    {
        completionOrder.Add(info);
    }
}
