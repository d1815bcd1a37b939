/*
 * Adds a delegate to Unity's player loop so it runs every frame in the Update phase, appending it
 * as the last subsystem of each top-level system whose type is named Update and then installing
 * the changed loop. Each call appends again, so registering the same function twice runs it twice.
 */
using UnityEngine;
using UnityEngine.LowLevel;
using System;
using System.Linq;
public static class PlayerLoopHelper
{
    public static void RegisterUpdate(PlayerLoopSystem.UpdateFunction function, Type type)
    {
        var loop = PlayerLoop.GetCurrentPlayerLoop();
        var functionLoopSystem = new PlayerLoopSystem
        {
            updateDelegate = function,
            type = type
        };
        for (int i = 0; i < loop.subSystemList.Length; i++)
        {
            if (loop.subSystemList[i].type.Name == "Update")
            {
                var ss = loop.subSystemList[i].subSystemList.ToList();
                ss.Add(functionLoopSystem);
                loop.subSystemList[i].subSystemList = ss.ToArray();
            }
        }
        PlayerLoop.SetPlayerLoop(loop);
    }
}
